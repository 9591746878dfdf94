/*
 * Keeps private one-line wrappers that read or write animation effect, avatar-path walking,
 * section display and mouse selection-box settings in the engine. Each wrapper passes its argument
 * on unchanged and returns the engine's answer, with no caching or checking on the managed side,
 * so every read reflects the engine's current state.
 */
using System;

namespace JalreRexNETInterop
{
    /// <summary>
    /// The engine calls behind the ANIMATION_, AVATARPATH_, SECTION_ and SELECTIONBOX_ properties.
    /// Animation and avatar-path calls pass CoreHandle, section view options the view, selection
    /// boxes the document, as the public calls beside them do.
    /// </summary>
    public unsafe partial class JalreRex : IDisposable
    {
        private bool ANIMATION_IsEffect() { return Module1.Animation_GetUseEffect(CoreHandle); }
        private void ANIMATION_EffectState(bool use) { Module1.Animation_SetUseEffect(CoreHandle, use); }

        private float AVATARPATH_GetWalkSpeed() { return Module1.AvatarPath_GetWalkSpeed(CoreHandle); }
        private void AVATARPATH_SetWalkSpeed(float speed) { Module1.AvatarPath_SetWalkSpeed(CoreHandle, speed); }
        private float AVATARPATH_GetRotateSpeed() { return Module1.AvatarPath_GetRotateSpeed(CoreHandle); }
        private void AVATARPATH_SetRotateSpeed(float speed) { Module1.AvatarPath_SetRotateSpeed(CoreHandle, speed); }
        private bool AVATARPATH_IsLastPathAsDirection() { return Module1.AvatarPath_IsLastPathAsDirection(CoreHandle); }
        private void AVATARPATH_SetLastPathAsDirection(bool use) { Module1.AvatarPath_SetLastPathAsDirection(CoreHandle, use); }
        /// <summary>
        /// The current path is passed as an id and the position as an index. Neither is
        /// range-checked before it reaches the engine.
        /// </summary>
        private int AVATARPATH_GetCurrent() { return Module1.AvatarPath_GetCurrent(CoreHandle); }
        private void AVATARPATH_SetCurrent(int id) { Module1.AvatarPath_SetCurrent(CoreHandle, id); }
        private int AVATARPATH_GetCurrentPosition() { return Module1.AvatarPath_GetCurrentPosition(CoreHandle); }
        private void AVATARPATH_SetCurrentPosition(int index) { Module1.AvatarPath_SetCurrentPosition(CoreHandle, index); }

        /// <summary>
        /// The line colour comes back as one unsigned integer and is not split into channels here.
        /// Unlike the fill-plane flags, it has no setter in this file.
        /// </summary>
        private uint SECTION_GetSectionLineColor() { return Module1.View_GetSectionLineColor(controlPointer->m_pView); }
        private bool SECTION_IsShowSectionFillPlane() { return Module1.View_GetSectionShowSectionFillPlane(controlPointer->m_pView); }
        private void SECTION_SetShowSectionFillPlane(bool show) { Module1.View_SetSectionShowSectionFillPlane(controlPointer->m_pView, show); }
        private bool SECTION_IsShowSectionFillPlaneColor() { return Module1.View_GetSectionShowSectionFillPlaneColor(controlPointer->m_pView); }
        private void SECTION_SetShowSectionFillPlaneColor(bool show) { Module1.View_SetSectionShowSectionFillPlaneColor(controlPointer->m_pView, show); }

        /// <summary>
        /// There is no per-axis call here: each call hands the engine all three flags together, in
        /// the order xy, yz, zx.
        /// </summary>
        private void SECTION_SectionPlaneRotateFixByAxis(bool xy, bool yz, bool zx)
        {
            Module1.View_SetSectionPlaneRotateFixByAxis(controlPointer->m_pView, xy, yz, zx);
        }

        /// <summary>
        /// The mouse selection mode and its multi-selection variant each have their own get/set
        /// pair on the document handle.
        /// </summary>
        private bool SELECTIONBOX_IsEnableMouseSelectionMode() { return Module1.SelectionBox_IsEnableMouseSelectionMode(controlPointer->document); }
        private void SELECTIONBOX_SetEnableMouseSelectionMode(bool enable) { Module1.SelectionBox_SetEnableMouseSelectionMode(controlPointer->document, enable); }
        private bool SELECTIONBOX_IsEnableMouseMultiSelectionMode() { return Module1.SelectionBox_IsEnableMouseMultiSelectionMode(controlPointer->document); }
        private void SELECTIONBOX_SetEnableMouseMultiSelectionMode(bool enable) { Module1.SelectionBox_SetEnableMouseMultiSelectionMode(controlPointer->document, enable); }
    }
}
