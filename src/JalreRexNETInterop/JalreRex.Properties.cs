/*
 * Exposes settings of a native view as managed properties of the control, and each one reaches the
 * view through controlPointer and its m_pView pointer. Most getters check m_pView for null first
 * and then return a fixed fallback without calling native code. That fallback is false, true, 0,
 * 14 or 1, depending on the property. Setters pass m_pView straight to the matching Module1
 * setter, and a few of them then call Ctrl_Render so the change is drawn. Some properties skip
 * Module1 and read strings or write fields at fixed byte offsets from the view or its draw style,
 * and two properties rescale values between the managed and native sides.
 */
namespace JalreRexNETInterop
{
    using System;
    using System.Runtime.InteropServices;

    public partial class JalreRex : IDisposable
    {
        /// <summary>
        /// This flag is stored on the control struct, not in the view, so the setter writes
        /// m_bEnableSelection whether or not a view exists.
        /// </summary>
        public unsafe bool VIEW_EnableSelection
        {
            // The U1 marshaling moves the bool across the boundary as a single byte; every bool
            // accessor in this class that carries this attribute works the same way.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The null check short-circuits, so with no view the getter reports true even if
                // the stored flag is false. A stored false only shows once m_pView is set.
                return ((this.controlPointer->m_pView == null) || this.controlPointer->m_bEnableSelection);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.controlPointer->m_bEnableSelection = value;
            }
        }

        /// <summary>
        /// Same pattern as VIEW_EnableSelection, applied to the m_bEnableSelectionRButtonUp field
        /// on the control: the setter writes the field directly, and the getter reports true while
        /// there is no view.
        /// </summary>
        public unsafe bool VIEW_EnableSelectionRButtonUp
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.controlPointer->m_pView == null) || this.controlPointer->m_bEnableSelectionRButtonUp);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.controlPointer->m_bEnableSelectionRButtonUp = value;
            }
        }

        /// <summary>
        /// Read-only. The getter returns false with no view; otherwise it returns the native
        /// background rendering mode.
        /// </summary>
        public unsafe bool VIEW_BackgroundRenderingMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return false;
                }
                return Module1.View_GetBackgroundRenderingMode(this.controlPointer->m_pView);
            }
        }

        /// <summary>
        /// The property name is kept exactly as spelled. The getter falls back to false without a
        /// view, and the setter forwards the value and then redraws.
        /// </summary>
        public unsafe bool VIEW_EanbleBKSkyBox
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return false;
                }
                return Module1.View_GetEnableBKSkyBox(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetEnableBKSkyBox(this.controlPointer->m_pView, value);
                // Ctrl_Render runs after the view has been updated, so the frame it draws already
                // reflects the new sky box setting.
                Module1.Ctrl_Render(this.controlPointer);
            }
        }

        /// <summary>
        /// Same get, set and render sequence as the sky box property, applied to the ocean flag.
        /// </summary>
        public unsafe bool VIEW_EanbleOcean
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return false;
                }
                return Module1.View_GetEnableOcean(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetEnableOcean(this.controlPointer->m_pView, value);
                // Rendering comes after the set call, so the redraw uses the new ocean flag.
                Module1.Ctrl_Render(this.controlPointer);
            }
        }

        /// <summary>
        /// The float passes through unscaled in both directions. With no view the getter returns 0,
        /// and the setter redraws after storing the height.
        /// </summary>
        public unsafe float VIEW_OceanHeight
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0f;
                }
                return Module1.View_GetOceanHeight(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetOceanHeight(this.controlPointer->m_pView, value);
                Module1.Ctrl_Render(this.controlPointer);
            }
        }
        /// <summary>
        /// The automatic ocean height flag follows the same pattern: false without a view, and a
        /// redraw after each set.
        /// </summary>
        public unsafe bool VIEW_EanbleOceanHeightAuto
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return false;
                }
                return Module1.View_GetEnableOceanHeightAuto(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetEnableOceanHeightAuto(this.controlPointer->m_pView, value);
                Module1.Ctrl_Render(this.controlPointer);
            }
        }

        /// <summary>
        /// Unlike the ocean and sky box setters, this setter does not call Ctrl_Render, so the new
        /// box-selection behaviour takes effect through the native view alone.
        /// </summary>
        public unsafe bool VIEW_EnableBoxSelectionFrontObjectOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return false;
                }
                return Module1.View_GetEnableBoxSelectionFrontObjectOnly(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetEnableBoxSelectionFrontObjectOnly(this.controlPointer->m_pView, value);
            }
        }
        /// <summary>
        /// The X-ray colour type is an int that is passed through unchanged; 0 is returned when
        /// there is no view.
        /// </summary>
        public unsafe int VIEW_XRAY_ColorType
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0;
                }
                return Module1.View_GetXRayColorType(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetXRayColorType(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// Read-only. The getter copies UTF-16 characters from the view's address plus 874428
        /// bytes, up to the first null character, into a new managed string. Later changes on the
        /// native side therefore do not affect strings already returned.
        /// </summary>
        public unsafe string VIEW_WATERMARK_Text
        {
            get
            {
                return new string((char*) ((byte*) this.controlPointer->m_pView + 874428));
            }
        }
        /// <summary>
        /// With no view this reports true, which matches the fallback of VIEW_WALK_LockZAngleRange,
        /// not the false used by most other walk flags.
        /// </summary>
        public unsafe bool VIEW_WALK_LockZ
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return true;
                }
                return Module1.View_GetWalkLockZ(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetWalkLockZ(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The fallback is true when m_pView is null; otherwise the getter returns the native flag.
        /// </summary>
        public unsafe bool VIEW_WALK_LockZAngleRange
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return true;
                }
                return Module1.View_GetWalkLockZAngleRange(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetWalkLockZAngleRange(this.controlPointer->m_pView, value);
            }
        }
        /// <summary>
        /// The managed and native values differ by a factor of 1000, and the two accessors apply
        /// inverse factors so a value round-trips.
        /// </summary>
        public unsafe float VIEW_WALK_Speed
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0f;
                }
                // The native speed is multiplied by 0.001; for example, a native 1500 reads back
                // as 1.5. The double arithmetic is cast back to float.
                return (float) (((double) Module1.View_GetWalkSpeed(this.controlPointer->m_pView)) * 0.001);
            }
            set
            {
                // The setter multiplies by 1000.0 before storing, so setting 1.5 stores 1500 and
                // the getter turns that back into 1.5.
                Module1.View_SetWalkSpeed(this.controlPointer->m_pView, (float) (((double) value) * 1000.0));
            }
        }

        /// <summary>
        /// Unlike VIEW_WALK_Speed, the angular speed is forwarded without scaling in either
        /// direction.
        /// </summary>
        public unsafe float VIEW_WALK_AngularSpeed
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0f;
                }
                return Module1.View_GetWalkAngularSpeed(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetWalkAngularSpeed(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The walk height, collision radius and bow-walk height properties that follow share one
        /// shape: a float is passed through unchanged, and the getter returns 0 when there is no
        /// view.
        /// </summary>
        public unsafe float VIEW_WALK_Height
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0f;
                }
                return Module1.View_GetWalkHeight(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetWalkHeight(this.controlPointer->m_pView, value);
            }
        }

        public unsafe float VIEW_WALK_CollisionRadius
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0f;
                }
                return Module1.View_GetWalkCollisionRadius(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetWalkCollisionRadius(this.controlPointer->m_pView, value);
            }
        }

        public unsafe float VIEW_WALK_BowWalkHeight
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0f;
                }
                return Module1.View_GetWalkBowWalkHeight(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetWalkBowWalkHeight(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The avatar model is an int that is forwarded unchanged, with 0 as the fallback when
        /// there is no view.
        /// </summary>
        public unsafe int VIEW_WALK_AVATAR_MODEL
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0;
                }
                return Module1.View_GetWalkAvatarModel(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetWalkAvatarModel(this.controlPointer->m_pView, value);
            }
        }
        /// <summary>
        /// The avatar flags from here through camera mode all return false when there is no view.
        /// Their setters forward the value without triggering a render.
        /// </summary>
        public unsafe bool VIEW_WALK_AvatarUseCollision
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return false;
                }
                return Module1.View_GetWalkAvatarUseCollision(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetWalkAvatarUseCollision(this.controlPointer->m_pView, value);
            }
        }

        public unsafe bool VIEW_WALK_AvatarUseGravity
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return false;
                }
                return Module1.View_GetWalkAvatarUseGravity(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetWalkAvatarUseGravity(this.controlPointer->m_pView, value);
            }
        }

        public unsafe bool VIEW_WALK_AvatarUseBowWalk
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return false;
                }
                return Module1.View_GetWalkAvatarUseBowWalk(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetWalkAvatarUseBowWalk(this.controlPointer->m_pView, value);
            }
        }

        public unsafe bool VIEW_WALK_AvatarCollisionCylinder
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return false;
                }
                return Module1.View_GetWalkAvatarCollisionCylinder(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetWalkAvatarCollisionCylinder(this.controlPointer->m_pView, value);
            }
        }
        public unsafe bool VIEW_WALK_AvatarAutoZoom
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return false;
                }
                return Module1.View_GetWalkAvatarAutoZoom(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetWalkAvatarAutoZoom(this.controlPointer->m_pView, value);
            }
        }

        public unsafe bool VIEW_WALK_AvatarCameraMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return false;
                }
                return Module1.View_GetWalkAvatarCameraMode(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetWalkAvatarCameraMode(this.controlPointer->m_pView, value);
            }
        }
        /// <summary>
        /// The managed side uses degrees and the native side uses radians; 57.2957795 is 180
        /// divided by pi.
        /// </summary>
        public unsafe float VIEW_FOV
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0f;
                }
                // The getter converts radians to degrees, so a native 1.0472 reads back as about
                // 60.0.
                return (float) (((double) Module1.View_GetFieldOfView(this.controlPointer->m_pView)) * 57.2957795);
            }
            set
            {
                // The setter converts degrees to radians, so setting 60 stores about 1.0472 (60 /
                // 57.2957795).
                Module1.View_SetFieldOfView(this.controlPointer->m_pView, (float) (((double) value) / 57.2957795));
            }
        }

        /// <summary>
        /// The first background colour is a uint that is passed through as is; the getter returns 0
        /// with no view.
        /// </summary>
        public unsafe uint VIEW_BACKGROUD_COLOR1
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0;
                }
                return Module1.View_GetBackgroundColor1(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetBackgroundColor1(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The second background colour works the same way as the first.
        /// </summary>
        public unsafe uint VIEW_BACKGROUD_COLOR2
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0;
                }
                return Module1.View_GetBackgroundColor2(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetBackgroundColor2(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The getter returns the native mode as an int. The setter casts the int to
        /// COpenGLRenderBK.BK_TYPE.
        /// </summary>
        public unsafe int VIEW_BACKGROUD_MODE
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0;
                }
                return Module1.View_GetBackgroundMode(this.controlPointer->m_pView);
            }
            set
            {
                // A C# enum cast does not check range, so any int the caller supplies reaches the
                // native setter unchanged.
                Module1.View_SetBackgroundMode(this.controlPointer->m_pView, (COpenGLRenderBK.BK_TYPE) value);
            }
        }
        /// <summary>
        /// Vertex colouring is one of the few settings whose setter redraws; the render comes after
        /// the set so the redraw shows the new flag.
        /// </summary>
        public unsafe bool SHAPE_DRAWING_EnableVertexColor
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return false;
                }
                return Module1.View_GetEnableVertexColor(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetEnableVertexColor(this.controlPointer->m_pView, value);
                Module1.Ctrl_Render(this.controlPointer);
            }
        }
        /// <summary>
        /// Write-only, so the current value cannot be read back through this class.
        /// </summary>
        public unsafe bool REVIEW_EnableSelection
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetReviewEnableSelection(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// This property is also write-only and simply forwards the flag to the native view.
        /// </summary>
        public unsafe bool REVIEW_EnableArrowSelection
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetReviewEnableArrowSelection(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The getter returns false with no view; the setter forwards the flag without a redraw.
        /// </summary>
        public unsafe bool REVIEW_NOTE_TextBackgroudTransparent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return false;
                }
                return Module1.View_GetNoteTextBackgroundTransparent(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetNoteTextBackgroundTransparent(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The rectangle variant of the transparency flag follows the same null fallback and
        /// forwarding.
        /// </summary>
        public unsafe bool REVIEW_NOTE_TextBackgroudTransparentRectangle
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return false;
                }
                return Module1.View_GetNoteTextBackgroundTransparentRectangle(this.controlPointer->m_pView);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetNoteTextBackgroundTransparentRectangle(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// Write-only; the bool is handed straight to the native note plane setter.
        /// </summary>
        public unsafe bool REVIEW_NOTE_PlaneDirection
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetNotePlaneDirection(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The note font colour is a uint passed through unchanged, with 0 as the fallback.
        /// </summary>
        public unsafe uint REVIEW_NOTE_FontColor
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0;
                }
                return Module1.View_GetNoteFontColor(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetNoteFontColor(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The text box line colour is handled the same way as the font colour.
        /// </summary>
        public unsafe uint REVIEW_NOTE_TextBoxLineColor
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0;
                }
                return Module1.View_GetNoteTextBoxLineColor(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetNoteTextBoxLineColor(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// With no view the getter reports 14, not 0, as the font size.
        /// </summary>
        public unsafe int REVIEW_NOTE_FontSize
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 14;
                }
                return Module1.View_GetNoteFontSize(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetNoteFontSize(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The smoothing value is an int that is forwarded unchanged, with 0 as the fallback.
        /// </summary>
        public unsafe int REVIEW_NOTE_BackgroundBoxSmooth
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0;
                }
                return Module1.View_GetNoteBackgroundBoxSmooth(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetNoteBackgroundBoxSmooth(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// With no view the getter reports 1 as the default horizontal alignment.
        /// </summary>
        public unsafe int REVIEW_NOTE_TextHAlignDefaultValue
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 1;
                }
                return Module1.View_GetNoteTextHAlignDefault(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetNoteTextHAlignDefault(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The native result is explicitly cast to int before it is returned, and the setter passes
        /// the caller's int on directly.
        /// </summary>
        public unsafe int REVIEW_NOTE_LineWidth
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0;
                }
                return (int) Module1.View_GetNoteLineWidth(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetNoteLineWidth(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The arrow width uses the same cast-to-int getter and direct setter as the line width.
        /// </summary>
        public unsafe int REVIEW_NOTE_ArrowWidth
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0;
                }
                return (int) Module1.View_GetNoteArrowWidth(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetNoteArrowWidth(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The repeat-mode getters for notes, measures and symbols all short-circuit to true when
        /// m_pView is null.
        /// </summary>
        public unsafe bool REVIEW_NOTE_RepeatMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.controlPointer->m_pView == null) || Module1.View_GetNoteRepeatMode(this.controlPointer->m_pView));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetNoteRepeatMode(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The getter reports true with no view; otherwise it reports the native measure repeat
        /// mode.
        /// </summary>
        public unsafe bool REVIEW_MEASURE_RepeatMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.controlPointer->m_pView == null) || Module1.View_GetMeasureRepeatMode(this.controlPointer->m_pView));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetMeasureRepeatMode(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The property name is kept as spelled. The getter returns true without a view; otherwise
        /// it returns the native symbol repeat mode.
        /// </summary>
        public unsafe bool REVIEW_SMYBOL_RepeatMode
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.controlPointer->m_pView == null) || Module1.View_GetSymbolRepeatMode(this.controlPointer->m_pView));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetSymbolRepeatMode(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// Write-only. The setter gets the draw-style pointer from View_GetDrawStyle and writes the
        /// int straight into that memory at byte offset 0x30, with no Module1 setter and no redraw.
        /// </summary>
        public unsafe int REVIEW_DRAW_TextSize
        {
            set
            {
                *((int*) ((byte*) Module1.View_GetDrawStyle(this.controlPointer->m_pView) + 0x30)) = value;
            }
        }

        /// <summary>
        /// Writes a single bool at byte offset 0x44 of the draw-style memory.
        /// </summary>
        public unsafe bool REVIEW_DRAW_TextShadow
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *((bool*) ((byte*) Module1.View_GetDrawStyle(this.controlPointer->m_pView) + 0x44)) = value;
            }
        }

        /// <summary>
        /// Writes the int at byte offset 0x48 of the draw-style memory.
        /// </summary>
        public unsafe int REVIEW_DRAW_LineWidth
        {
            set
            {
                *((int*) ((byte*) Module1.View_GetDrawStyle(this.controlPointer->m_pView) + 0x48)) = value;
            }
        }

        /// <summary>
        /// The int is stored as a bool at offset 0x4c, so only zero versus nonzero survives. For
        /// example, 0 stores false, while both 1 and 5 store true.
        /// </summary>
        public unsafe int REVIEW_DRAW_LineStyle
        {
            set
            {
                *((bool*) ((byte*) Module1.View_GetDrawStyle(this.controlPointer->m_pView) + 0x4c)) = value != 0;
            }
        }

        /// <summary>
        /// This plane flag and the frame flags that follow it, down to FRAME_Number, report true
        /// when m_pView is null.
        /// </summary>
        public unsafe bool FRAME_XYPlane
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.controlPointer->m_pView == null) || Module1.View_GetFrameXYPlane(this.controlPointer->m_pView));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetFrameXYPlane(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The YZ-plane flag has the same true fallback and direct forwarding.
        /// </summary>
        public unsafe bool FRAME_YZPlane
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.controlPointer->m_pView == null) || Module1.View_GetFrameYZPlane(this.controlPointer->m_pView));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetFrameYZPlane(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The ZX-plane flag has the same true fallback and direct forwarding.
        /// </summary>
        public unsafe bool FRAME_ZXPlane
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.controlPointer->m_pView == null) || Module1.View_GetFrameZXPlane(this.controlPointer->m_pView));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetFrameZXPlane(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The plan-line flag returns true without a view and forwards sets unchanged.
        /// </summary>
        public unsafe bool FRAME_PlanLine
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.controlPointer->m_pView == null) || Module1.View_GetFramePlanLine(this.controlPointer->m_pView));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetFramePlanLine(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The section-line flag returns true without a view and forwards sets unchanged.
        /// </summary>
        public unsafe bool FRAME_SectionLine
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.controlPointer->m_pView == null) || Module1.View_GetFrameSectionLine(this.controlPointer->m_pView));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetFrameSectionLine(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The elevation-line flag returns true without a view and forwards sets unchanged.
        /// </summary>
        public unsafe bool FRAME_ElevationLine
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.controlPointer->m_pView == null) || Module1.View_GetFrameElevationLine(this.controlPointer->m_pView));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetFrameElevationLine(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The frame colour is a uint passed through as is, with 0 returned when there is no view.
        /// </summary>
        public unsafe uint FRAME_Color
        {
            get
            {
                if (this.controlPointer->m_pView == null)
                {
                    return 0;
                }
                return Module1.View_GetFrameColor(this.controlPointer->m_pView);
            }
            set
            {
                Module1.View_SetFrameColor(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The frame number flag also falls back to true when there is no view.
        /// </summary>
        public unsafe bool FRAME_Number
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.controlPointer->m_pView == null) || Module1.View_GetFrameNumber(this.controlPointer->m_pView));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetFrameNumber(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// Write-only; the flag is forwarded to the native setter.
        /// </summary>
        public unsafe bool FRAME_NumberAllStep
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetFrameNumberAllStep(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// Here &amp;&amp; is used instead of ||, so the getter reports false without a view, which
        /// is the opposite of the other frame flags.
        /// </summary>
        public unsafe bool FRAME_BringToFront
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.controlPointer->m_pView != null) && Module1.View_GetFrameBringToFront(this.controlPointer->m_pView));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetFrameBringToFront(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// Read-only. The getter passes the address 0x18 bytes into the view, not the view pointer
        /// itself, to Frame_HasGridSystem, and returns false when m_pView is null.
        /// </summary>
        public unsafe bool FRAME_HasGridSystem
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.controlPointer->m_pView != null) && Module1.Frame_HasGridSystem((byte*) this.controlPointer->m_pView + 0x18));
            }
        }

        /// <summary>
        /// Write-only; the fit-section-box flag goes straight to the native view.
        /// </summary>
        public unsafe bool FRAME_FitSectionBox
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetFrameFitSectionBox(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// Write-only; the resizable flag goes straight to the native view.
        /// </summary>
        public unsafe bool FRAME_Resizable
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetFrameResizable(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// Write-only; the custom-size flag goes straight to the native view.
        /// </summary>
        public unsafe bool FRAME_ShowCustomSize
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetFrameShowCustomSize(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The six prefix getters each copy a null-terminated UTF-16 string from a fixed offset in
        /// the view. Their offsets rise by 128 bytes each, in the order X, Y and Z position
        /// prefixes, then X, Y and Z ID prefixes.
        /// </summary>
        public unsafe string FRAME_PositionPrefixXAxis
        {
            get
            {
                return new string((char*) ((byte*) this.controlPointer->m_pView + 855240));
            }
        }

        /// <summary>
        /// This getter reads from 128 bytes past the X position prefix.
        /// </summary>
        public unsafe string FRAME_PositionPrefixYAxis
        {
            get
            {
                return new string((char*) ((byte*) this.controlPointer->m_pView + 855368));
            }
        }

        /// <summary>
        /// This getter reads from 128 bytes past the Y position prefix.
        /// </summary>
        public unsafe string FRAME_PositionPrefixZAxis
        {
            get
            {
                return new string((char*) ((byte*) this.controlPointer->m_pView + 855496));
            }
        }

        /// <summary>
        /// The ID prefixes continue the same 128-byte step after the Z position prefix.
        /// </summary>
        public unsafe string FRAME_IDPrefixXAxis
        {
            get
            {
                return new string((char*) ((byte*) this.controlPointer->m_pView + 855624));
            }
        }

        /// <summary>
        /// This getter reads from 128 bytes past the X ID prefix.
        /// </summary>
        public unsafe string FRAME_IDPrefixYAxis
        {
            get
            {
                return new string((char*) ((byte*) this.controlPointer->m_pView + 855752));
            }
        }

        /// <summary>
        /// This getter reads from 128 bytes past the Y ID prefix.
        /// </summary>
        public unsafe string FRAME_IDPrefixZAxis
        {
            get
            {
                return new string((char*) ((byte*) this.controlPointer->m_pView + 855880));
            }
        }
        /// <summary>
        /// Write-only; the flag is forwarded unchanged to the native section setter.
        /// </summary>
        public unsafe bool SECTION_MoveFrameGrid
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetSectionMoveFrameGrid(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// Like FRAME_BringToFront, this getter uses &amp;&amp; and therefore reports false when
        /// m_pView is null.
        /// </summary>
        public unsafe bool SECTION_ShowSectionLine
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.controlPointer->m_pView != null) && Module1.View_GetSectionShowSectionLine(this.controlPointer->m_pView));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetSectionShowSectionLine(this.controlPointer->m_pView, value);
            }
        }

        /// <summary>
        /// The section plane flag shares the false fallback and forwards sets without a redraw.
        /// </summary>
        public unsafe bool SECTION_ShowSectionPlane
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return ((this.controlPointer->m_pView != null) && Module1.View_GetSectionShowSectionPlane(this.controlPointer->m_pView));
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.View_SetSectionShowSectionPlane(this.controlPointer->m_pView, value);
            }
        }
    }
}
