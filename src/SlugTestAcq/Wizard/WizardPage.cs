/*
 * Abstract base for wizard pages: subclasses supply HelpEnabled, NextAllowed, BackAllowed and
 * Apply, and this class supplies the events a host can subscribe to. Each event is raised through
 * a virtual On method that checks for subscribers first, so subclasses can override the raising
 * step. The constructor calls Bootstrap.Instance.Initialize on every page creation and then clears
 * Modified.
 */
using System;

namespace SlugTestAcq.Wizard {
    public abstract class WizardPage : IWizardPage {
        private bool _modified;
        /// <summary>
        /// Static, so one value is shared by every page instance of every subclass, not kept per
        /// page.
        /// </summary>
        public static bool IsAutomated;

        public abstract bool HelpEnabled { get; }

        /// <summary>
        /// <c>true</c> if the Next-button should be enabled when displayed.
        /// </summary>
        public abstract bool NextAllowed { get; }

        /// <summary>
        /// <c>true</c> if the Back-button should be enabled when displayed.
        /// </summary>
        public abstract bool BackAllowed { get; }

        public abstract void Apply();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WizardPage() {
            Bootstrap.Instance.Initialize();
            // This goes through the virtual property, so a subclass override of Modified runs
            // here, before the subclass's own constructor body has run.
            Modified = false;
        }

        public Action PageAction { get; set; }

        /// <summary>
        /// Explicit interface implementation: it is reachable only through an IWizardPage
        /// reference, and it returns null for every page.
        /// </summary>
        object IWizardPage.Data {
            get { return null; }
        }

        public event EventHandler NextAllowedChanged;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OnNextAllowedChanged() {
            // With no subscribers the field is null and nothing is raised, so calling this is
            // always harmless.
            if (NextAllowedChanged != null) { NextAllowedChanged(this, EventArgs.Empty); }
        }

        public event EventHandler BackAllowedChanged;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OnBackAllowedChanged() {
            if (BackAllowedChanged != null) { BackAllowedChanged(this, EventArgs.Empty); }
        }

        /// <summary>
        /// Returns false unless a subclass overrides it.
        /// </summary>
        public virtual bool StayOnPage {
            get { return false; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Reset() {
            // does nothing
        }

        public event EventHandler Enter;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void OnEnter() {
            if (Enter != null) { Enter(this, EventArgs.Empty); }
        }

        public event EventHandler BackOrCancel;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void OnBackOrCancel() {
            if (BackOrCancel != null) { BackOrCancel(this, EventArgs.Empty); }
        }

        public event System.ComponentModel.CancelEventHandler NextOrFinishing;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void OnNextOrFinishing(System.ComponentModel.CancelEventArgs e) {
            // The caller's CancelEventArgs is passed on unchanged, so a handler that sets e.Cancel
            // is visible to the caller after this returns.
            if (NextOrFinishing != null) { NextOrFinishing(this, e); }
        }

        public event EventHandler NextOrFinished;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void OnNextOrFinished() {
            if (NextOrFinished != null) { NextOrFinished(this, EventArgs.Empty); }
        }

        public event EventHandler PrevTestClicked;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void OnPrevTestClicked() {
            if (PrevTestClicked != null) { PrevTestClicked(this, EventArgs.Empty); }
        }

        /// <summary>
        /// Only the constructor resets this flag; Reset leaves it untouched.
        /// </summary>
        public virtual bool Modified {
            get { return _modified; }
            set { _modified = value; }
        }
    }
}
