// Stands in for the native engine's animation functions: key animations (ANIMATION_*) and avatar
// paths (AVATARPATH_*). Playback has no clock: a play, seek or step call moves the position and
// notifies it; the position only changes through those calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

/// <summary>An avatar path as the engine hands it out. Its positions are counted, not stored.</summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal struct AvatarPathItem
{
    [FieldOffset(0)] internal int id;
    [FieldOffset(4)] internal int positionCount;
    [FieldOffset(8)] internal bool isVisible;
    [FieldOffset(9)] internal bool repeatMode;
}

internal unsafe partial class Module1
{
    internal sealed class AnimKey
    {
        internal int Id;
        internal float Time;
        internal bool UseCamera, UseModel;
    }

    internal sealed unsafe partial class EngineState
    {
        /// <summary>Key animations by id; AddKey with no current animation starts a new one.</summary>
        internal readonly Dictionary<int, List<AnimKey>> Animations = new Dictionary<int, List<AnimKey>>();
        internal int AnimCurrent, AnimNextId = 1, AnimNextKeyId = 1;
        internal float AnimTime;
        internal bool AnimPlaying;

        internal readonly List<IntPtr> AvatarPaths = new List<IntPtr>();
        internal int AvatarPathNextId = 1, AvatarPathCurrent = -1, AvatarPathTick;
        internal bool AvatarPathPlaying;
    }

    // Key animations ----------------------------------------------------------------------------

    private static List<AnimKey> AnimKeys(EngineState e)
    {
        List<AnimKey> keys;
        return e.Animations.TryGetValue(e.AnimCurrent, out keys) ? keys : null;
    }

    private static AnimKey AnimFindKey(EngineState e, int keyId)
    {
        return e.Animations.Values.SelectMany(k => k).FirstOrDefault(k => k.Id == keyId);
    }

    private static float AnimLength(EngineState e)
    {
        List<AnimKey> keys = AnimKeys(e);
        return e.Get("ANIMATION_AnimationTimeLength", keys == null || keys.Count == 0 ? 0f : keys.Max(k => k.Time));
    }

    /// <summary>Moves the current animation to fTime and notifies the new position (if there is one).</summary>
    private static void AnimSeek(EngineState e, float fTime)
    {
        e.AnimTime = fTime;
        if (AnimKeys(e) != null) e.Notify(EngineEvent.AnimationPlaybackPositionChanged, e.AnimCurrent, fTime);
    }

    /// <summary>ANIMATION_Delete.</summary>
    internal static unsafe void Animation_Delete(int core, int id)
    {
        EngineState e = Engine(core);
        if (e != null) e.Animations.Remove(id);
    }

    /// <summary>ANIMATION_Clear.</summary>
    internal static unsafe void Animation_Clear(int core)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        e.Animations.Clear();
        e.AnimTime = 0f;
        e.AnimPlaying = false;
    }

    /// <summary>ANIMATION_Select: an unknown id leaves the current animation as it is.</summary>
    internal static unsafe void Animation_Select(int core, int id)
    {
        EngineState e = Engine(core);
        if (e == null || !e.Animations.ContainsKey(id)) return;
        e.AnimCurrent = id;
        e.AnimTime = 0f;
    }

    /// <summary>ANIMATION_Start: plays from the current position or from fTime; at or past the
    /// end (and not repeating) it finishes at once.</summary>
    internal static unsafe void Animation_Start(int core, bool bCurrentPosition, float fTime)
    {
        EngineState e = Engine(core);
        if (e == null || AnimKeys(e) == null) return;
        float length = AnimLength(e);
        float t = bCurrentPosition ? e.AnimTime : fTime;
        if (t >= length && e.Get("ANIMATION_AniKeyAnimationRepeatMode", false)) t = 0f;
        e.AnimPlaying = true;
        AnimSeek(e, Math.Min(Math.Max(t, 0f), length));
        if (t < length) return;
        e.AnimPlaying = false;
        e.Notify(EngineEvent.AnimationPlaybackFinished, e.AnimCurrent);
    }

    /// <summary>ANIMATION_Pause: returns the position it stops at.</summary>
    internal static unsafe float Animation_Pause(int core)
    {
        EngineState e = Engine(core);
        if (e == null) return 0f;
        e.AnimPlaying = false;
        return e.AnimTime;
    }

    /// <summary>ANIMATION_AddKey: returns the new key id.</summary>
    internal static unsafe int Animation_AddKey(int core, float fTime, bool bUseCamera, bool bUseModel)
    {
        EngineState e = Engine(core);
        if (e == null) return -1;
        List<AnimKey> keys = AnimKeys(e);
        if (keys == null) e.Animations[e.AnimCurrent = e.AnimNextId++] = keys = new List<AnimKey>();
        AnimKey key = new AnimKey { Id = e.AnimNextKeyId++, Time = fTime, UseCamera = bUseCamera, UseModel = bUseModel };
        keys.Add(key);
        return key.Id;
    }

    /// <summary>ANIMATION_CopyKey: a copy of key keyid at fTime in the same animation, or -1.</summary>
    internal static unsafe int Animation_CopyKey(int core, float fTime, int keyid)
    {
        EngineState e = Engine(core);
        if (e == null) return -1;
        foreach (List<AnimKey> keys in e.Animations.Values)
        {
            AnimKey k = keys.FirstOrDefault(x => x.Id == keyid);
            if (k == null) continue;
            AnimKey copy = new AnimKey { Id = e.AnimNextKeyId++, Time = fTime, UseCamera = k.UseCamera, UseModel = k.UseModel };
            keys.Add(copy);
            return copy.Id;
        }
        return -1;
    }

    /// <summary>ANIMATION_MoveKey.</summary>
    internal static unsafe void Animation_MoveKey(int core, int keyid, float fTime)
    {
        EngineState e = Engine(core);
        AnimKey k = e == null ? null : AnimFindKey(e, keyid);
        if (k != null) k.Time = fTime;
    }

    /// <summary>ANIMATION_DeleteKey.</summary>
    internal static unsafe void Animation_DeleteKey(int core, int id)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        foreach (List<AnimKey> keys in e.Animations.Values) keys.RemoveAll(k => k.Id == id);
    }

    internal static unsafe void SetCurrentPlayingTime(JalreRexCtrl* ctrl, float fTime)
    {
        EngineState e = Engine(ctrl);
        if (e != null) AnimSeek(e, fTime);
    }

    /// <summary>Shows the current key animation at fTime (a seek without playing).</summary>
    internal static unsafe void SetCurrentAniKeyAnimation(JalreRexCtrl* ctrl, float fTime)
    {
        EngineState e = Engine(ctrl);
        if (e == null) return;
        e.AnimPlaying = false;
        AnimSeek(e, fTime);
    }

    /// <summary>ANIMATION_GetCurrentPlayingTime.</summary>
    internal static unsafe float Animation_GetCurrentPlayingTime(int core)
    {
        EngineState e = Engine(core);
        return e == null ? 0f : e.AnimTime;
    }

    /// <summary>ANIMATION_GetAnimationTimeLength: the length set, else the last key's time.</summary>
    internal static unsafe float Animation_GetAnimationTimeLength(int core)
    {
        EngineState e = Engine(core);
        return e == null ? 0f : AnimLength(e);
    }

    internal static unsafe void Animation_SetAnimationTimeLength(int core, float fTime)
    {
        EngineSet(core, "ANIMATION_AnimationTimeLength", fTime);
    }



    internal static unsafe void Animation_SetAniKeyAnimationUseCameraKeyMode(int core, bool b) { EngineSet(core, "ANIMATION_AniKeyAnimationUseCameraKeyMode", b); }
    internal static unsafe void Animation_SetAniKeyAnimationRepeatMode(int core, bool b) { EngineSet(core, "ANIMATION_AniKeyAnimationRepeatMode", b); }
    internal static unsafe void Animation_SetShowAnimationMoveLine(int core, bool b) { EngineSet(core, "ANIMATION_ShowAnimationMoveLine", b); }
    internal static unsafe void Animation_SetAniKeyAnimationShowEffectMoveAxis(int core, int axis) { EngineSet(core, "ANIMATION_AniKeyAnimationShowEffectMoveAxis", axis); }
    internal static unsafe int Animation_GetAniKeyAnimationShowEffectMoveAxis(int core) { return EngineGet(core, "ANIMATION_AniKeyAnimationShowEffectMoveAxis", 0); }
    internal static unsafe void Animation_SetAniKeyAnimationShowEffectTimeLength(int core, float f) { EngineSet(core, "ANIMATION_AniKeyAnimationShowEffectTimeLength", f); }
    internal static unsafe float Animation_GetAniKeyAnimationShowEffectTimeLength(int core) { return EngineGet(core, "ANIMATION_AniKeyAnimationShowEffectTimeLength", 1f); }
    internal static unsafe void Animation_SetAniKeyAnimationShowEffectMoveLength(int core, float f) { EngineSet(core, "ANIMATION_AniKeyAnimationShowEffectMoveLength", f); }
    internal static unsafe float Animation_GetAniKeyAnimationShowEffectMoveLength(int core) { return EngineGet(core, "ANIMATION_AniKeyAnimationShowEffectMoveLength", 1f); }
    internal static unsafe bool Animation_GetUseEffect(int core) { return EngineGet(core, "ANIMATION_UseEffect", false); }
    internal static unsafe void Animation_SetUseEffect(int core, bool b) { EngineSet(core, "ANIMATION_UseEffect", b); }

    /// <summary>ANIMATION_GetAniKeyAnimationNumber.</summary>
    internal static unsafe int Animation_GetAniKeyAnimationNumber(int core)
    {
        EngineState e = Engine(core);
        return e == null ? 0 : e.Animations.Count;
    }

    /// <summary>ANIMATION_GetAniKeyAnimationID: ids in ascending order, -1 past the end.</summary>
    internal static unsafe int Animation_GetAniKeyAnimationID(int core, int index)
    {
        EngineState e = Engine(core);
        if (e == null || index < 0 || index >= e.Animations.Count) return -1;
        return e.Animations.Keys.OrderBy(k => k).ElementAt(index);
    }

    // Avatar paths ------------------------------------------------------------------------------

    private static unsafe AvatarPathItem* AvatarPathFind(EngineState e, int id)
    {
        foreach (IntPtr p in e.AvatarPaths)
            if (((AvatarPathItem*)p)->id == id) return (AvatarPathItem*)p;
        return null;
    }

    /// <summary>Ticks (ms) from one position to the next: 1000 at a walk speed of 1.</summary>
    private static int AvatarPathSegment(EngineState e)
    {
        return Math.Max(1, (int)(1000f / Math.Max(e.Get("AVATARPATH_WALKSPEED", 1f), 0.001f)));
    }

    private static unsafe int AvatarPathLength(EngineState e)
    {
        AvatarPathItem* p = AvatarPathFind(e, e.AvatarPathCurrent);
        return p == null || p->positionCount < 2 ? 0 : (p->positionCount - 1) * AvatarPathSegment(e);
    }

    /// <summary>Moves the current path's avatar to tick and notifies the positions around it.
    /// processType: 0 play, 1 step (show a position or tick), 2 rewind.</summary>
    private static unsafe void AvatarPathSeek(EngineState e, int tick, int processType)
    {
        AvatarPathItem* p = AvatarPathFind(e, e.AvatarPathCurrent);
        int length = AvatarPathLength(e);
        e.AvatarPathTick = Math.Min(Math.Max(tick, 0), length);
        int prev = e.AvatarPathTick / AvatarPathSegment(e);
        int next = Math.Min(prev + 1, Math.Max(p->positionCount - 1, 0));
        e.Set("AVATARPATH_CurrentPosition", prev);
        e.Notify(EngineEvent.AvatarPathAnimationPathPositionChanged, processType, prev, next);
        if (processType != 0 || tick < length) return;
        e.AvatarPathPlaying = false;
        e.Notify(EngineEvent.AvatarPathAnimationFinished);
    }

    private static unsafe EngineState AvatarPathEngine(int core)
    {
        EngineState e = Engine(core);
        return e != null && AvatarPathFind(e, e.AvatarPathCurrent) != null ? e : null;
    }

    internal static unsafe bool AvatarPath_IsPlaying(int core)
    {
        EngineState e = Engine(core);
        return e != null && e.AvatarPathPlaying;
    }

    /// <summary>Plays the current path from tickStartPosition; at or past its end it finishes at once.</summary>
    internal static unsafe void AvatarPath_Play(int core, int tickStartPosition)
    {
        EngineState e = AvatarPathEngine(core);
        if (e == null) return;
        e.AvatarPathPlaying = true;
        AvatarPathSeek(e, tickStartPosition, 0);
    }

    internal static unsafe void AvatarPath_Stop(int core)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        e.AvatarPathPlaying = false;
        e.AvatarPathTick = 0;
    }

    /// <summary>Returns the tick it pauses at.</summary>
    internal static unsafe int AvatarPath_Pause(int core)
    {
        EngineState e = Engine(core);
        if (e == null) return 0;
        e.AvatarPathPlaying = false;
        return e.AvatarPathTick;
    }

    internal static unsafe void AvatarPath_Rewind(int core)
    {
        EngineState e = AvatarPathEngine(core);
        if (e != null) AvatarPathSeek(e, 0, 2);
    }

    internal static unsafe int AvatarPath_GetTickPosition(int core)
    {
        EngineState e = Engine(core);
        return e == null ? 0 : e.AvatarPathTick;
    }

    internal static unsafe int AvatarPath_GetAnimationTime(int core)
    {
        EngineState e = Engine(core);
        return e == null ? 0 : AvatarPathLength(e);
    }

    internal static unsafe void AvatarPath_ShowAvatarPositionIndex(int core, int index)
    {
        EngineState e = AvatarPathEngine(core);
        if (e != null) AvatarPathSeek(e, index * AvatarPathSegment(e), 1);
    }

    internal static unsafe void AvatarPath_ShowAvatarPositionTick(int core, int tick)
    {
        EngineState e = AvatarPathEngine(core);
        if (e != null) AvatarPathSeek(e, tick, 1);
    }

    internal static unsafe int GetAvatarPathCount(int core)
    {
        EngineState e = Engine(core);
        return e == null ? 0 : e.AvatarPaths.Count;
    }

    internal static unsafe AvatarPathItem* GetAvatarPathAt(int core, int index)
    {
        EngineState e = Engine(core);
        return e == null || index < 0 || index >= e.AvatarPaths.Count ? null : (AvatarPathItem*)e.AvatarPaths[index];
    }

    /// <summary>The path with this id, or null.</summary>
    internal static unsafe AvatarPathItem* GetAvatarPath(int core, int id)
    {
        EngineState e = Engine(core);
        return e == null ? null : AvatarPathFind(e, id);
    }

    internal static unsafe void SetAllAvatarPathsVisible(int core, bool visible)
    {
        EngineSet(core, "AVATARPATH_VisiblePath", visible);
    }

    internal static unsafe bool GetAvatarPathVisible(int core)
    {
        return EngineGet(core, "AVATARPATH_VisiblePath", true);
    }

    internal static unsafe void SetAvatarPathVisible(int core, int id, bool visible)
    {
        AvatarPathItem* p = GetAvatarPath(core, id);
        if (p != null) p->isVisible = visible;
    }

    internal static unsafe bool GetAvatarPathVisible(int core, int id)
    {
        AvatarPathItem* p = GetAvatarPath(core, id);
        return p != null && p->isVisible;
    }

    /// <summary>Refreshes the path display: records a frame request.</summary>
    internal static unsafe void UpdateAvatarPaths(int paths)
    {
        EngineState e = Engine(paths);
        if (e != null) e.Set("AVATARPATH_Updates", e.Get("AVATARPATH_Updates", 0) + 1);
    }

    internal static unsafe void ClearAvatarPaths(int core)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        e.AvatarPaths.Clear();
        e.AvatarPathCurrent = -1;
        e.AvatarPathPlaying = false;
        e.AvatarPathTick = 0;
    }

    internal static unsafe void DeleteAvatarPath(int core, int id)
    {
        EngineState e = Engine(core);
        AvatarPathItem* p = e == null ? null : AvatarPathFind(e, id);
        if (p == null) return;
        e.AvatarPaths.Remove((IntPtr)p);
        if (e.AvatarPathCurrent != id) return;
        e.AvatarPathCurrent = -1;
        e.AvatarPathPlaying = false;
        e.AvatarPathTick = 0;
    }

    internal static unsafe void RemoveAvatarPath(int core, int id)
    {
        DeleteAvatarPath(core, id);
    }

    internal static unsafe void DeleteAvatarPathPosition(int core, int id, int index)
    {
        AvatarPathItem* p = GetAvatarPath(core, id);
        if (p == null || index < 0 || index >= p->positionCount) return;
        p->positionCount--;
        Engine(core).Notify(EngineEvent.AvatarPathPositionUpdated, id);
    }

    /// <summary>Selecting a path makes it the current one.</summary>
    internal static unsafe void SelectAvatarPath(int core, int id)
    {
        EngineState e = Engine(core);
        if (e == null || AvatarPathFind(e, id) == null) return;
        e.AvatarPathCurrent = id;
        e.AvatarPathTick = 0;
    }

    /// <summary>Adds the avatar's position to path index (its id); any other index starts a new
    /// path. The path becomes the current one.</summary>
    internal static unsafe void AddAvatarPathPosition(int core, int index, bool repeatMode)
    {
        EngineState e = Engine(core);
        if (e == null) return;
        AvatarPathItem* p = AvatarPathFind(e, index);
        if (p == null)
        {
            p = (AvatarPathItem*)e.Alloc(sizeof(AvatarPathItem));
            p->id = e.AvatarPathNextId++;
            p->isVisible = true;
            e.AvatarPaths.Add((IntPtr)p);
        }
        p->positionCount++;
        p->repeatMode = repeatMode;
        e.AvatarPathCurrent = p->id;
        e.Notify(EngineEvent.AvatarPathPositionUpdated, p->id);
    }

    internal static unsafe float AvatarPath_GetWalkSpeed(int core) { return EngineGet(core, "AVATARPATH_WALKSPEED", 1f); }
    internal static unsafe void AvatarPath_SetWalkSpeed(int core, float f) { EngineSet(core, "AVATARPATH_WALKSPEED", f); }
    internal static unsafe float AvatarPath_GetRotateSpeed(int core) { return EngineGet(core, "AVATARPATH_ROTATESPEED", 1f); }
    internal static unsafe void AvatarPath_SetRotateSpeed(int core, float f) { EngineSet(core, "AVATARPATH_ROTATESPEED", f); }
    internal static unsafe bool AvatarPath_IsLastPathAsDirection(int core) { return EngineGet(core, "AVATARPATH_LastPathAsDirection", false); }
    internal static unsafe void AvatarPath_SetLastPathAsDirection(int core, bool b) { EngineSet(core, "AVATARPATH_LastPathAsDirection", b); }

    internal static unsafe int AvatarPath_GetCurrent(int core)
    {
        EngineState e = Engine(core);
        return e == null ? -1 : e.AvatarPathCurrent;
    }

    internal static unsafe void AvatarPath_SetCurrent(int core, int id)
    {
        SelectAvatarPath(core, id);
    }

    internal static unsafe int AvatarPath_GetCurrentPosition(int core) { return EngineGet(core, "AVATARPATH_CurrentPosition", 0); }

    /// <summary>Shows the current path's position index, as AVATARPATH_ShowAvatarPositionIndex.</summary>
    internal static unsafe void AvatarPath_SetCurrentPosition(int core, int index)
    {
        AvatarPath_ShowAvatarPositionIndex(core, index);
    }
}
