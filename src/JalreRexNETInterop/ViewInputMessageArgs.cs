/*
 * Defines event-argument classes, each derived from System.EventArgs, that carry plain values
 * (ids, indices, strings and x/y/z float triples) from an event source to its handlers. Most are
 * read-only: the constructor stores its arguments in private fields and getters return them
 * unchanged, with no validation, scaling or normalisation. Nine classes expose setters:
 * ViewInputMessageArgs and the Drawing2D text, bracket, level-measure move, offset and
 * creating-measure types. A handler can write into the same object the raiser passed, and the
 * raiser, holding that reference, can read the result after the handlers return. OsnapPickingItem
 * is the only type built from native float pointers, and it copies their contents during
 * construction.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace JalreRexNETInterop
{
    /// <summary>
    /// Mode, Kind and Step are fixed at construction, while Text can be replaced by a handler, and
    /// that replacement is tracked.
    /// </summary>
    public class ViewInputMessageArgs : System.EventArgs
    {
        /// <summary>
        /// Starts false and is set true only by the Text setter. Nothing in this class resets it,
        /// so once Text is assigned the flag stays true for the life of the object.
        /// </summary>
        private bool    bUpdate;
    
        private int     _mode;
        private int     _kind;
        private int     _step;
        private string  _text;

        public ViewInputMessageArgs(int mode, int kind, int step, string text)
        {
            // Text supplied through the constructor does not count as an update; only a later
            // assignment through the property does.
            bUpdate = false;
            
            _mode = mode;
            _kind = kind;
            _step = step;
            _text = text;            
        }

        public int Mode    { get { return _mode; } }
        public int Kind    { get { return _kind; } }
        public int Step    { get { return _step; } }
        /// <summary>
        /// The setter records that an assignment happened, not that the value changed. For example,
        /// built with "A", a handler that sets Text to "A" leaves Text as "A" but makes Update
        /// true.
        /// </summary>
        public string Text { get { return _text; } set { _text = value; bUpdate = true; } } 

        /// <summary>
        /// Internal, so only code in this assembly can ask whether a handler replaced Text.
        /// Handlers in other assemblies can set Text but cannot read the flag.
        /// </summary>
        internal bool Update { get { return bUpdate; } }

    }
    
    public class ClashEventArgs : System.EventArgs
    {
        private int _id;

        public ClashEventArgs(int id)
        {
            _id = id;
        }

        public int ID { get { return _id; } }

    }
    
    
    /// <summary>
    /// Stores three ints exactly as given, with no range checks, so found and pos may be any int,
    /// including negative values.
    /// </summary>
    public class ClashProgressEventArgs : System.EventArgs
    {
        private int _id;
        private int _found;
        private int _pos;

        public ClashProgressEventArgs(int id, int found, int pos)
        {
            _id    = id;
            _found = found;
            _pos   = pos;
        }

        public int Id        { get { return _id;    } }
        public int Found     { get { return _found; } }
        /// <summary>
        /// Returns the constructor's pos argument unchanged under the name Progress.
        /// </summary>
        public int Progress  { get { return _pos;   } }

    }

    public class NearestObjectByPickingEventArgs : System.EventArgs
    {
        private string _szArgs;

        public NearestObjectByPickingEventArgs(string args)
        {
            _szArgs = args;
        }

        public string Args { get { return _szArgs; } }
        
    }
    
    /// <summary>
    /// Every coordinate is copied into a float field during construction, so the object keeps no
    /// pointer and its values stay fixed after the native buffers go away.
    /// </summary>
    public class OsnapPickingItem : System.EventArgs
    {
        private int   nodeindex;
        private int   itemType;
        private int   itemSubType;
        private float _xPos1;
        private float _yPos1;
        private float _zPos1;
        private float _xPos2;
        private float _yPos2;
        private float _zPos2;
        private float _xNormal;
        private float _yNormal;
        private float _zNormal;

        /// <summary>
        /// Each of vPos1, vPos2 and vNormal must point to at least three consecutive readable
        /// floats, because the constructor reads offsets 0, 1 and 2 of each.
        /// </summary>
        unsafe public OsnapPickingItem(int nodeidx, int type, int subType,
                                        float* vPos1, 
										float* vPos2, 
										float* vNormal)
        {
            nodeindex   = nodeidx ;
            itemType    = type;
            itemSubType = subType ; 
            // For example, vPos1 pointing at {1.5, 2, -3, 7} gives xPos1 1.5, yPos1 2 and zPos1
            // -3. Only the first three elements are read, so the 7 is ignored.
            _xPos1      = *(vPos1 + 0);
            _yPos1      = *(vPos1 + 1);
            _zPos1      = *(vPos1 + 2);
            _xPos2      = *(vPos2 + 0);
            _yPos2      = *(vPos2 + 1);
            _zPos2      = *(vPos2 + 2);
            _xNormal    = *(vNormal + 0);
            _yNormal    = *(vNormal + 1);
            _zNormal    = *(vNormal + 2);
        }

        /// <summary>
        /// Getters only, so the index, type and the three copied triples cannot change after
        /// construction.
        /// </summary>
        public int NodeIndex{ get { return nodeindex ; } }
        public int Type     { get { return itemType ; } }
        public int SubType  { get { return itemSubType ; } }
        public float xPos1  { get { return _xPos1; } }
        public float yPos1  { get { return _yPos1; } }
        public float zPos1  { get { return _zPos1; } }
        public float xPos2  { get { return _xPos2; } }
        public float yPos2  { get { return _yPos2; } }
        public float zPos2  { get { return _zPos2; } }
        public float xNormal{ get { return _xNormal; } }
        public float yNormal{ get { return _yNormal; } }
        public float zNormal{ get { return _zNormal; } }
    }

    /// <summary>
    /// Carries one string, stored and returned unchanged.
    /// </summary>
    public class EdgePolylineItemsEventArgs : System.EventArgs
    {
        private string _szArgs;

        public EdgePolylineItemsEventArgs(string args)
        {
            _szArgs = args;
        }
        
        public string Args	{ get { return _szArgs; } }
        
    }
    
    public class AvatarPathEventArgs : System.EventArgs
    {
        private int _id;

        public AvatarPathEventArgs(int id)
        {
            _id = id;
        }

        public int ID		{ get { return _id; } }
    }

    /// <summary>
    /// Constructor arguments processType, prev and next come back as Process, Prev and Next, in
    /// that order.
    /// </summary>
    public class AvatarPathAnimationPathPositionChangedEventArgs : System.EventArgs
    {
        private int _processType;
        private int _prevIndex;
        private int _nextIndex;

        public AvatarPathAnimationPathPositionChangedEventArgs(int processType, int prev, int next)
        {
            _processType = processType;
            _prevIndex = prev;
            _nextIndex = next;
        }

        public int Process		{ get { return _processType; } }
        public int Prev			{ get { return _prevIndex; } }
        public int Next			{ get { return _nextIndex; } }
    }

    
    /// <summary>
    /// Holds two object indices and three float triples. The direction and normal are stored as
    /// given, not normalised, so a handler that needs unit vectors has to normalise them itself.
    /// </summary>
    public class MeasureIntersectionPointEventArgs : System.EventArgs
    {
        private int _ObjectLineIndex;
        private int _ObjectPlaneIndex;
        private float _HitPositionX;
        private float _HitPositionY;
        private float _HitPositionZ;
        private float _LineDirectionX;
        private float _LineDirectionY;
        private float _LineDirectionZ;
        private float _PlaneNormalX;
        private float _PlaneNormalY;
        private float _PlaneNormalZ;
        
        /// <summary>
        /// Argument order is line index, plane index, hit x/y/z, line direction x/y/z, then plane
        /// normal x/y/z. Because the nine floats are positional, swapping two groups at a call site
        /// still compiles.
        /// </summary>
        public MeasureIntersectionPointEventArgs(int objectLineIndex, int objectPlaneIndex, float hitPositionX, float hitPositionY, float hitPositionZ, float lineDirectionX, float lineDirectionY, float lineDirectionZ, float planeNormalX, float planeNormalY, float planeNormalZ)
        {
            _ObjectLineIndex = objectLineIndex;
            _ObjectPlaneIndex = objectPlaneIndex;
            _HitPositionX  = hitPositionX;
            _HitPositionY  = hitPositionY;
            _HitPositionZ  = hitPositionZ;
            _LineDirectionX = lineDirectionX;
            _LineDirectionY = lineDirectionY;
            _LineDirectionZ = lineDirectionZ;
            _PlaneNormalX  = planeNormalX;
            _PlaneNormalY  = planeNormalY;
            _PlaneNormalZ  = planeNormalZ;
        }
        
        public int ObjectLineIndex { get { return _ObjectLineIndex; } }
        public int ObjectPlaneIndex { get { return _ObjectPlaneIndex; } }
        public float HitPositionX { get { return _HitPositionX; } }
        public float HitPositionY { get { return _HitPositionY; } }
        public float HitPositionZ { get { return _HitPositionZ; } }
        public float LineDirectionX { get { return _LineDirectionX; } }
        public float LineDirectionY { get { return _LineDirectionY; } }
        public float LineDirectionZ { get { return _LineDirectionZ; } }
        public float PlaneNormalX { get { return _PlaneNormalX; } }
        public float PlaneNormalY { get { return _PlaneNormalY; } }
        public float PlaneNormalZ { get { return _PlaneNormalZ; } }
    }

    /// <summary>
    /// Pairs an animation id with a float Time, stored without clamping or conversion.
    /// </summary>
    public class AnimationPlaybackPositionEventArgs : System.EventArgs
    {
        private int   _id;   // id Animation
        private float _time;

        public AnimationPlaybackPositionEventArgs(int id, float time)
        {
            _id   = id;
            _time = time;
        }

        public int ID    { get { return _id; } }
        public float Time  { get { return _time; } }

    }


    public class AnimationPlaybackFinishEventArgs : System.EventArgs
    {
        private int _id;   // id Animation

        public AnimationPlaybackFinishEventArgs(int id)
        {
            _id   = id;
        }

        public int ID    { get { return _id; } }

    }

    /// <summary>
    /// No stays a string and is never parsed. Val and the normal triple are stored as passed.
    /// </summary>
    public class GridEventArgs : System.EventArgs
    {
    	private string _szNo;
        private float  _Val;
        private float _NormalX;
        private float _NormalY;
        private float _NormalZ;
        
    	public GridEventArgs(string szNo, float val, float nx, float ny, float nz)
    	{
    		_szNo = szNo;
    		_Val = val;
    		_NormalX = nx;
    		_NormalY = ny;
    		_NormalZ = nz;
    	}
    	
    	public string No	{ get { return _szNo; }	}
    	public float Val	{ get { return _Val; }	}

    	public float NormalX	{ get { return _NormalX; }	}
    	public float NormalY	{ get { return _NormalY; }	}
    	public float NormalZ	{ get { return _NormalZ; }	}
    }
    
    /// <summary>
    /// Carries a body id and two independent x/y/z triples. The class enforces no relation between
    /// the first and second point.
    /// </summary>
    public class MeshEditNodeVertexChangedEventArgs : System.EventArgs
	{
		private int    _BodyId;
		private float  _X1;
	    private float  _Y1;
	    private float  _Z1;
	    private float  _X2;
	    private float  _Y2;
	    private float  _Z2;

		
		public MeshEditNodeVertexChangedEventArgs(int bodyId, float x1, float y1, float z1, float x2, float y2, float z2)
		{
			_BodyId = bodyId;
			_X1  = x1;	
	    	_Y1  = y1;
		    _Z1  = z1;
		    _X2  = x2;
		    _Y2  = y2;
	    	_Z2  = z2;
		}
		
		public int  BodyId    { get { return _BodyId;  } }
		public float X1  { get { return _X1;  } }
		public float Y1  { get { return _Y1;  } }
		public float Z1  { get { return _Z1;  } }
		public float X2  { get { return _X2;  } }
		public float Y2  { get { return _Y2;  } }
		public float Z2  { get { return _Z2;  } }

	}

    /// <summary>
    /// Pairs a file string with an int index; neither is checked.
    /// </summary>
    public class MeshEditNodeRemovedEventArgs : System.EventArgs
	{
		private string _file;
		private int _Index;
		
		public MeshEditNodeRemovedEventArgs(string file, int index)
		{
			_file = file;
			_Index = index;
		}
		
		public string File		{ get { return _file; }  }
		public int    Index     { get { return _Index; } }
	}
	
	/// <summary>
	/// Holds a flag and four strings. The constructor does no null check, so any of the four may be
	/// null when a handler reads it.
	/// </summary>
	public class MeshEditNodeIndexChangedEventArgs : System.EventArgs
	{
		private bool _addedNodes;
		private string _copy;
		private string _remove;
		private string _load;
		private string _unload;
		
		public MeshEditNodeIndexChangedEventArgs(bool addedNodes, string copy, string remove, string load, string unload)
		{
			_addedNodes = addedNodes;
			_copy       = copy;
			_remove     = remove;
			_load       = load;
			_unload     = unload;
		}
		
		public bool AddedNodes	{ get { return _addedNodes; } }
		/// <summary>
		/// Each property name differs from its field: CopyNodeId returns _copy, RemoveNodeId
		/// returns _remove, LoadNodeId returns _load and UnloadNodeId returns _unload.
		/// </summary>
		public string CopyNodeId { get { return _copy; } }
		public string RemoveNodeId { get { return _remove; } }
		public string LoadNodeId { get { return _load; } }
		public string UnloadNodeId { get { return _unload; } }
	}
	
	/// <summary>
	/// Has the same shape as Drawing2DSelectedObjectBy2DViewEventArgs, but as a separate type it
	/// lets each handler signature name its own event.
	/// </summary>
	public class Drawing2DCreateObjectEventArgs : System.EventArgs
    {
        private int _id;
        
		public Drawing2DCreateObjectEventArgs(int id)
		{
			_id = id;
		}
		
		public int ID { get { return _id; } }
    }
    
    public class Drawing2DSelectedObjectBy2DViewEventArgs : System.EventArgs
    {
        private int _id;
        
		public Drawing2DSelectedObjectBy2DViewEventArgs(int id)
		{
			_id = id;
		}
		
		public int ID { get { return _id; } }
    }
    
	
	/// <summary>
	/// Text is writable. Because the args object is shared by reference, a handler's assignment is
	/// seen by later handlers in the same invocation and by the raiser.
	/// </summary>
	public class Drawing2DChangeTextEventArgs : System.EventArgs
	{
		private string _szText;
		
		public Drawing2DChangeTextEventArgs(string szText)
		{
			_szText = szText;
		}
		
		public string Text { get { return _szText; } set { _szText = value; } }
	}
	
	/// <summary>
	/// Same writable-Text pattern as Drawing2DChangeTextEventArgs, as a distinct type.
	/// </summary>
	public class Drawing2DChangeTableTextEventArgs : System.EventArgs
	{
		private string _szText;
		
		public Drawing2DChangeTableTextEventArgs(string szText)
		{
			_szText = szText;
		}
		
		public string Text { get { return _szText; } set { _szText = value; } }
	}
	
	/// <summary>
	/// All four values are writable, so a handler can change the text as well as the column, row
	/// and sub-type it refers to.
	/// </summary>
	public class Drawing2DChangeTableTextNumberEventArgs : System.EventArgs
	{
		private string _szText;
		private int _column;
		private int _row;
		private int _subType;
		
		public Drawing2DChangeTableTextNumberEventArgs(string szText, int column, int row, int subType)
		{
			_szText = szText;
			_column = column;
			_row = row;
			_subType = subType;
		}
		
		public string Text { get { return _szText; } set { _szText = value; } }
		public int Column { get { return _column; } set { _column = value; } }
		public int Row { get { return _row; } set { _row = value; } }
		public int SubType { get { return _subType; } set { _subType = value; } }
	}
	
	/// <summary>
	/// Both Length and Use can be overwritten by a handler; the constructor only supplies their
	/// starting values.
	/// </summary>
	public class Drawing2DChangeBracketTextBy2DViewEventArgs : System.EventArgs
	{
		private float _fLength;
		private bool _bUse;
		
		public Drawing2DChangeBracketTextBy2DViewEventArgs(float fLength, bool bUse)
		{
			_fLength = fLength;
			_bUse = bUse;
		}
		
		public float Length { get { return _fLength; } set { _fLength = value; } }
		public bool Use { get { return _bUse; } set { _bUse = value; } }
	}
	
    /// <summary>
    /// Carries a read-only x/y/z triple stored exactly as given.
    /// </summary>
    public class Drawing2DSelectedHeightRoundBy2DViewEventArgs : System.EventArgs
    {
        private float _x;
        private float _y;
        private float _z;
        
		public Drawing2DSelectedHeightRoundBy2DViewEventArgs(float x, float y, float z)
		{
			_x = x;
			_y = y;
			_z = z;
		}
		
		public float X { get { return _x; } }
	    public float Y { get { return _y; } }
	    public float Z { get { return _z; } }
    }
    
    
    /// <summary>
    /// Carries one id, read-only.
    /// </summary>
    public class Drawing2DLevelMeasurePickDataEventArgs : System.EventArgs
    {
        private int _id;
        
		public Drawing2DLevelMeasurePickDataEventArgs(int id)
		{
			_id = id;
		}
		
		public int ID { get { return _id; } }
    }
    
    /// <summary>
    /// All three values are settable here, including reviewID.
    /// </summary>
    public class Drawing2DMoveLevelMeasureDesignPointByRefAxisEventArgs : System.EventArgs
    {
        private int _reviewID;
        private float _fDistance;
        private int _nAxis;
        
		public Drawing2DMoveLevelMeasureDesignPointByRefAxisEventArgs(int reviewID, float fDistance, int nAxis)
		{
			_reviewID = reviewID;
			_fDistance = fDistance;
			_nAxis = nAxis;
		}
		
		/// <summary>
		/// Unlike the other properties in this file, this one is named in lower camel case, and
		/// callers must match that spelling.
		/// </summary>
		public int reviewID { get { return _reviewID; } set { _reviewID = value; } }
		public float Distance { get { return _fDistance; } set { _fDistance = value; } }
		public int Axis { get { return _nAxis; } set { _nAxis = value; } }
    }
    
    
    /// <summary>
    /// reviewID is read-only in this class, while Distance, UseAxisLen and Axis can be rewritten by
    /// a handler.
    /// </summary>
    public class Drawing2DMoveLevelMeasureDesignPointByRefEdgeEventArgs : System.EventArgs
    {
        private int _reviewID;
        private float _fDistance;
        private bool _bUseAxisLen;
        private int _axisIdx;
        
		public Drawing2DMoveLevelMeasureDesignPointByRefEdgeEventArgs(int reviewID, float fDistance, bool bUseAxisLen, int axisIdx)
		{
			_reviewID = reviewID;
			_fDistance = fDistance;
			_bUseAxisLen = bUseAxisLen;
			_axisIdx = axisIdx;
		}
		
		public int reviewID { get { return _reviewID; } }
		public float Distance { get { return _fDistance; } set { _fDistance = value; } }
		public bool UseAxisLen { get { return _bUseAxisLen; } set { _bUseAxisLen = value; } }
		public int Axis { get { return _axisIdx; } set { _axisIdx = value; } }
    }
    
    /// <summary>
    /// Every field has a setter, so a handler can cancel, choose whether to use a custom direction,
    /// and supply direction components and an offset. Constructor arguments are only the starting
    /// values.
    /// </summary>
    public class Drawing2DLevelMeasureCreateAnOffsetEventArgs : System.EventArgs
    {
        private bool _bCancel;
        private bool _bGetCustomDirection;
        private float _vDirectionX;
        private float _vDirectionY;
        private float _vDirectionZ;
        private float _offset;
        
		public Drawing2DLevelMeasureCreateAnOffsetEventArgs(bool bCancel, bool bGetCustomDirection, float vDirectionX, float vDirectionY, float vDirectionZ, float offset)
		{
			_bCancel = bCancel;
			_bGetCustomDirection = bGetCustomDirection;
			_vDirectionX = vDirectionX;
			_vDirectionY = vDirectionY;
			_vDirectionZ = vDirectionZ;
			_offset = offset;
		}
		
		/// <summary>
		/// The class does nothing with Cancel beyond storing it; any effect depends on the raiser
		/// reading it after the handlers return.
		/// </summary>
		public bool Cancel { get { return _bCancel; } set { _bCancel = value; } }
		public bool CustomDirection { get { return _bGetCustomDirection; } set { _bGetCustomDirection = value; } }
		public float DirectionX { get { return _vDirectionX; } set { _vDirectionX = value; } }
		public float DirectionY { get { return _vDirectionY; } set { _vDirectionY = value; } }
		public float DirectionZ { get { return _vDirectionZ; } set { _vDirectionZ = value; } }
		public float Offset { get { return _offset; } set { _offset = value; } }
    }
    
    /// <summary>
    /// Only Cancel is writable. The position triple and MeasureExist stay as constructed, so a
    /// handler can veto but cannot move the point.
    /// </summary>
    public class Drawing2DCreatingLevelMeasureEventArgs : System.EventArgs
    {
        private bool _bCancel;
        private float _vPosX;
        private float _vPosY;
        private float _vPosZ;
        private bool _bMeasureExist;
        
		public Drawing2DCreatingLevelMeasureEventArgs(bool bCancel, float vPosX, float vPosY, float vPosZ, bool bMeasureExist)
		{
			_bCancel = bCancel;
			_vPosX = vPosX;
			_vPosY = vPosY;
			_vPosZ = vPosZ;
			_bMeasureExist = bMeasureExist;
		}
		
		public bool Cancel { get { return _bCancel; } set { _bCancel = value; } }
		public float PosX { get { return _vPosX; } }
		public float PosY { get { return _vPosY; } }
		public float PosZ { get { return _vPosZ; } }
		public bool MeasureExist { get { return _bMeasureExist; } }
    }
}
