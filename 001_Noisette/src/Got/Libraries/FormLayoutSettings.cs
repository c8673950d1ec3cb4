/*
 * Captures and restores a WinForms window's restored bounds and its maximized state through the
 * Win32 window placement calls wrapped in NativeApiUtil. The public setters and the parameterless
 * constructor let an instance be filled from stored values. The Form constructor and Save read the
 * current placement of TargetForm through SetLayout, and Load(form) writes the stored values back
 * onto a form. The static Load creates a new instance from the form when the caller has none, and
 * otherwise applies the existing one.
 */
using System;
using System.Windows.Forms;
using Got.Libraries.NativeApi;

namespace Got.Libraries
{
    public class FormLayoutSettings
    {
        /// <summary>
        /// The form whose handle is read or written. It stays null after the parameterless
        /// constructor until Load sets it, so Save throws before then.
        /// </summary>
        private Form TargetForm;

        private bool _IsMaximized;
        private int _FormLeft;
        private int _FormTop;
        private int _FormRight;
        private int _FormBottom;

        public FormLayoutSettings()
        {
        }
        public FormLayoutSettings(Form form) : this()
        {
            if (form == null)
            {
                throw new ArgumentNullException(nameof(form));
            }
            this.TargetForm = form;
            this.SetLayout();
        }

        public bool IsMaximized
        {
            get
            {
                return this._IsMaximized;
            }
            set
            {
                this._IsMaximized = value;
            }
        }
        public int FormLeft
        {
            get
            {
                return this._FormLeft;
            }
            set
            {
                this._FormLeft = value;
            }
        }
        public int FormTop
        {
            get
            {
                return this._FormTop;
            }
            set
            {
                this._FormTop = value;
            }
        }
        public int FormRight
        {
            get
            {
                return this._FormRight;
            }
            set
            {
                this._FormRight = value;
            }
        }
        public int FormBottom
        {
            get
            {
                return this._FormBottom;
            }
            set
            {
                this._FormBottom = value;
            }
        }

        private bool IsSizable()
        {
            return TargetForm.FormBorderStyle == FormBorderStyle.Sizable || this.TargetForm.FormBorderStyle == FormBorderStyle.SizableToolWindow;
        }

        /// <summary>
        /// rcNormalPosition is the restored rectangle, so the saved bounds stay meaningful even
        /// while the window is maximized. Reading Handle forces the window handle to be created if
        /// it does not exist yet.
        /// </summary>
        public void SetLayout()
        {
            var placement = new NativeApiUtil.WINDOWPLACEMENT();
            NativeApiUtil.GetWindowPlacement(this.TargetForm.Handle, ref placement);

            // Only the maximized state is kept; any other show state is stored as not maximized.
            this.IsMaximized = placement.showCmd == NativeApiUtil.SW_SHOWMAXIMIZED;
            this.FormLeft = placement.rcNormalPosition.Left;
            this.FormTop = placement.rcNormalPosition.Top;
            this.FormRight = placement.rcNormalPosition.Right;
            this.FormBottom = placement.rcNormalPosition.Bottom;
        }
        public void Save()
        {
            if (this.TargetForm == null)
            {
                throw new ArgumentNullException(nameof(TargetForm));
            }

            this.SetLayout();
        }
        public void Load(Form form)
        {
            if (form == null)
            {
                throw new ArgumentNullException(nameof(form));
            }

            this.TargetForm = form;
            // Manual start position keeps WinForms from moving the form after the placement is
            // applied.
            this.TargetForm.StartPosition = FormStartPosition.Manual;

            var placement = new NativeApiUtil.WINDOWPLACEMENT();
            // The current placement is read first, so fields this method does not assign (flags,
            // min/max positions, showCmd when not maximized) keep the window's present values.
            NativeApiUtil.GetWindowPlacement(this.TargetForm.Handle, ref placement);

            // A fixed-border form keeps its own size and takes only the stored top-left corner.
            // For example, stored Left 100 and a current rectangle from 0 to 400 give Right = 100
            // + 400 = 500.
            if (!this.IsSizable())
            {
                this.FormRight = this.FormLeft + (placement.rcNormalPosition.Right - placement.rcNormalPosition.Left);
                this.FormBottom = this.FormTop + (placement.rcNormalPosition.Bottom - placement.rcNormalPosition.Top);
            }

            if (this.IsMaximized)
            {
                placement.showCmd = NativeApiUtil.SW_SHOWMAXIMIZED;
            }
            placement.rcNormalPosition.Left = this.FormLeft;
            placement.rcNormalPosition.Top = this.FormTop;
            placement.rcNormalPosition.Right = this.FormRight;
            placement.rcNormalPosition.Bottom = this.FormBottom;

            NativeApiUtil.SetWindowPlacement(this.TargetForm.Handle, ref placement);
        }

        /// <summary>
        /// layout is passed by ref so that a new instance created from the form replaces the
        /// caller's null variable.
        /// </summary>
        public static void Load(Form form, ref FormLayoutSettings layout)
        {
            if (layout == null)
            {
                layout = new FormLayoutSettings(form);
            }
            else
            {
                layout.Load(form);
            }
        }
    }
}
