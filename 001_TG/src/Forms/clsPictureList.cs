/*
 * Shows a black, auto-scrolling panel of texture thumbnails, each a picture with a caption under
 * it, laid out left to right and wrapped into rows. AddTexture loads a file through the engine's
 * loader, fits or centres it in a square cell of iSize pixels, and stores the picture, caption and
 * a Texture carrying the WAD file and texture number in TextureBoxes. xPos and yPos act as a
 * cursor for the next cell. Mouse presses and double-clicks on the child controls are raised again
 * as the panel's own events, in panel coordinates, so GetSelected can hit-test them and highlight
 * one cell. ClearPictureList disposes every cell and resets the cursor and selection.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TG.Forms
{
    public class clsPictureList : Panel
    {
        /// <summary>
        /// Gap in pixels used as the first cell's offset and between cells and rows.
        /// </summary>
        private const int iPadding = 8;
        private TG.Engine.clsEngine Engine = null;
        /// <summary>
        /// Texture of the most recent hit; only GetSelected sets it, and neither a miss nor
        /// ClearPictureList clears it.
        /// </summary>
        public TG.Engine.Texture tSelection;
        /// <summary>
        /// Index into TextureBoxes of the highlighted cell, or -1 when there is none.
        /// </summary>
        public int iSelected;

        /// <summary>
        /// Top-left corner of the next cell; AddTexture advances it and ClearPictureList resets it
        /// to the padding.
        /// </summary>
        private int xPos;
        private int yPos;
        private Container components = null;
        /// <summary>
        /// Cell edge in pixels, 96 unless SetSize changes it.
        /// </summary>
        private int iSize;
        private ArrayList TextureBoxes;

        public clsPictureList(IContainer container)
        {
	   //
	   // Required for Windows.Forms Class Composition Designer support
	   //
	   container.Add(this);
	   InitializeComponent();
        }

        public clsPictureList(TG.Engine.clsEngine pEngine)
        {
            InitializeComponent();
            Engine = pEngine;
        }

        private void InitializeComponent()
        {
            components = new Container();

            BackColor = Color.Black;
            AutoScroll = true;
            iSize = 96;
            iSelected = -1;
            xPos = iPadding;
            yPos = iPadding;
            TextureBoxes = new ArrayList();
        }

        /// <summary>
        /// Affects only textures added afterwards; cells already placed keep their size and the
        /// cursor stays put, so call it before filling the list or right after ClearPictureList.
        /// </summary>
        public void SetSize(int iSize)
        {
            this.iSize = iSize;
        }

        public void AddTexture(string sFileName, string sTexName, byte bWADFile, 
                                                ushort sWADTexture, bool bSizeToTexture)
        {
            // A missing file adds no cell and leaves the cursor where it was.
            if(!File.Exists(sFileName))
                return;

            PictureBox box_pic = new PictureBox();
            box_pic.Parent = this;
            box_pic.Location = new Point(xPos, yPos);
            box_pic.Size = new Size(iSize, iSize);
            box_pic.SizeMode = PictureBoxSizeMode.StretchImage;
            // The boxes hand their clicks on to the list, which selects from coordinates through
            // GetSelected.
            box_pic.MouseDown += new MouseEventHandler(Box_MouseDown);
            box_pic.DoubleClick += new System.EventHandler(Box_DoubleClick);
            this.Controls.Add(box_pic);

            Label box_label = new Label();
            box_label.Parent = this;
            box_label.Location = new Point(xPos, yPos + iSize);
            box_label.Size = new Size(iSize, 32);
            box_label.BackColor = Color.Black;
            box_label.ForeColor = Color.White;
            box_label.TextAlign = ContentAlignment.TopCenter;
            box_label.MouseDown += new MouseEventHandler(Box_MouseDown);
            box_label.DoubleClick += new System.EventHandler(Box_DoubleClick);
            this.Controls.Add(box_label);

            TG.Engine.Texture texTexture = new TG.Engine.Texture();
            texTexture.bWADFile = bWADFile;
            texTexture.sWADTexture = sWADTexture;

            // From here the picture box holds the bitmap, and ClearPictureList disposes it.
            Bitmap bit = Engine.Textures.LoadImage(Engine.hHandles, sFileName);
            box_pic.Image = bit;
            int iWidth = box_pic.Image.Width;
            int iHeight = box_pic.Image.Height;

            box_label.Text = sTexName + "\n(" + iWidth.ToString() + ", " + iHeight.ToString() + ")";

            // At native size the box takes the image's dimensions and is not centred, but the
            // cursor below still advances by iSize.
            if(bSizeToTexture)
            {
                box_pic.Width = iWidth;
                box_pic.Height = iHeight;

                box_label.Top = box_pic.Top + iHeight;
                box_label.Width = iWidth;
            }
            else
            {
                // Fit the longer side to iSize and keep the aspect ratio; an image smaller than
                // the cell in both dimensions keeps its size. With iSize 96, a 256x128 image has
                // factor 0.5 and becomes 96x48.
                if(iWidth >= iSize || iHeight >= iSize)
                {
                    if(iWidth > iHeight)
                    {
                        float fFactor = (float)iHeight / (float)iWidth;
                        iWidth = iSize;
                        iHeight = (int)(iWidth * fFactor);
                    }
                    else if(iHeight > iWidth)
                    {
                        float fFactor = (float)iWidth / (float)iHeight;
                        iHeight = iSize;
                        iWidth = (int)(iHeight * fFactor);
                    }
                    else
                    {
                        iWidth = iSize;
                        iHeight = iSize;
                    }
                }

                box_pic.Width = iWidth;
                box_pic.Height = iHeight;

                // Centre the picture in its square cell; for 96x48, Left moves by 0 and Top by 24,
                // and the caption starts 48 below the new top.
                box_pic.Left = box_pic.Left + ((iSize - iWidth) / 2);
                box_pic.Top = box_pic.Top + ((iSize - iHeight) / 2);

                box_label.Top = box_pic.Top + box_pic.Height;
            }

            TextureBoxes.Add(new TextureBox(box_pic, box_label, texTexture));

            xPos += iPadding;
            xPos += iSize;

            // Wrap once the next cell, plus 16 extra pixels and the padding, would pass the right
            // edge. With Width 400 and iSize 96 the limit is 280; xPos goes 8, 112, 216, 320, so a
            // row holds three cells.
            if(xPos > Width - iSize - 16 - iPadding)
            {
                xPos = iPadding;
                yPos += iPadding;
                yPos += iSize;

                // The row step leaves room for the two-line caption; smaller cells get a larger
                // extra, so size 96 steps down by 8+96+32 = 136.
                if(iSize == 64)
                    yPos += 48;
                else if(iSize == 32)
                    yPos += 16 + 48;
                else
                    yPos += 32;
            }
        }

        public void ClearPictureList()
        {
            xPos = iPadding;
            yPos = iPadding;
            iSelected = -1;

            // Each cell's controls are removed before they are disposed, and its bitmap is
            // disposed before its box.
            for(int i = 0; i < TextureBoxes.Count; i++)
            {
                TextureBox box_Texture = (TextureBox)TextureBoxes[i];

                this.Controls.Remove(box_Texture.Picture);
                this.Controls.Remove(box_Texture.Label);

                box_Texture.Picture.Image.Dispose();
                box_Texture.Picture.Image = null;
                box_Texture.Picture.Dispose();
                box_Texture.Label.Dispose();
            }

            TextureBoxes.Clear();
        }

        public void GetSelected(int x, int y)
        {
            iSelected = -1;

            // The first hit in insertion order wins; edges count as inside, and the picture's or
            // the caption's rectangle both count.
            for(int i = 0; i < TextureBoxes.Count; i++)
            {
                TextureBox box_Texture = (TextureBox)TextureBoxes[i];

                if((x >= box_Texture.Picture.Left && x <= box_Texture.Picture.Left + box_Texture.Picture.Width &&
                    y >= box_Texture.Picture.Top && y <= box_Texture.Picture.Top + box_Texture.Picture.Height) ||
                   (x >= box_Texture.Label.Left && x <= box_Texture.Label.Left + box_Texture.Label.Width &&
                    y >= box_Texture.Label.Top && y <= box_Texture.Label.Top + box_Texture.Label.Height))
                {
                    iSelected = i;
                    break;
                }
            }

            // A miss changes no highlight, so the previous cell stays marked while iSelected is
            // -1.
            if(iSelected != -1)
            {
                // Clear every highlight, then mark only the hit cell.
                for(int i = 0; i < TextureBoxes.Count; i++)
                {
                    TextureBox box_Texture = (TextureBox)TextureBoxes[i];

                    box_Texture.Picture.BorderStyle = BorderStyle.None;
                    box_Texture.Label.BackColor = Color.Black;
                }

                TextureBox box_texTexture = (TextureBox)TextureBoxes[iSelected];
                tSelection = box_texTexture.Texture;

                box_texTexture.Picture.BorderStyle = BorderStyle.Fixed3D;
                box_texTexture.Label.BackColor = Color.Blue;
            }
        }

        // A press on a picture or caption, in the list's own coordinates
        private void Box_MouseDown(object sender, MouseEventArgs e)
        {
            Control Box = (Control)sender;
            // The event gives coordinates relative to the child; adding its Left and Top turns
            // them into panel coordinates, the same space GetSelected tests, and this holds while
            // scrolled because child positions shift with the scroll offset.
            OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + Box.Left, e.Y + Box.Top, e.Delta));
        }

        private void Box_DoubleClick(object sender, System.EventArgs e)
        {
            OnDoubleClick(e);
        }

        /// <summary>
        /// Ties one cell's picture and caption to its Texture; the struct is boxed in the
        /// ArrayList, but its fields are references, so a copy still reaches the same controls.
        /// </summary>
        private struct TextureBox
        {
            public PictureBox Picture;
            public Label Label;
            public TG.Engine.Texture Texture;

            public TextureBox(PictureBox Picture, Label Label, TG.Engine.Texture Texture)
            {
                this.Picture = Picture;
                this.Label = Label;
                this.Texture = Texture;
            }
        }
    }
}
