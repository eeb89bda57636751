// Stand-in for the AlSkin skin library (AlSkin.AlForm.AlBaseForm), which no package registry serves.
// It has only the members the screens use: it paints BacklightImg as the background of a borderless
// form, draws the form's Text as its title, and gives a close button at the top right, plus a
// minimize button where FormSystemBtnSet is SysBtnMin.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlSkin.AlGdip
{
}

namespace AlSkin.AlForm
{
    public class AlBaseForm : Form
    {
        public enum FormSystemBtn
        {
            SysBtnClose,
            SysBtnMin
        }

        private readonly Button closeButton = new Button();
        private readonly Button minButton = new Button();
        private FormSystemBtn formSystemBtnSet = FormSystemBtn.SysBtnClose;

        public AlBaseForm()
        {
            closeButton.Name = "closeButton";
            closeButton.Text = "×";
            closeButton.Click += delegate { Close(); };
            minButton.Name = "minButton";
            minButton.Text = "_";
            minButton.Visible = false;
            minButton.Click += delegate { WindowState = FormWindowState.Minimized; };
            AddSystemButton(closeButton);
            AddSystemButton(minButton);
        }

        /// <summary>The background, stretched over the whole form.</summary>
        public Image BacklightImg
        {
            get { return BackgroundImage; }
            set
            {
                BackgroundImage = value;
                BackgroundImageLayout = ImageLayout.Stretch;
            }
        }

        /// <summary>The image's fixed left, top, right and bottom margins; kept, the stretch ignores them.</summary>
        public Rectangle BacklightLTRB { get; set; }

        public FormSystemBtn FormSystemBtnSet
        {
            get { return formSystemBtnSet; }
            set
            {
                formSystemBtnSet = value;
                minButton.Visible = value == FormSystemBtn.SysBtnMin;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            closeButton.Location = new Point(ClientSize.Width - 28, 4);
            minButton.Location = new Point(ClientSize.Width - 54, 4);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString(Text, Font, Brushes.Black, 8, 8);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        private void AddSystemButton(Button button)
        {
            button.Size = new Size(24, 22);
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(button);
        }
    }
}
