/*
 * A WinForms button that carries a file name, a block, an edit form and a parent bus alongside its
 * flat, auto-sizing look with the image above the text. A derived type adds nothing of its own.
 */
using EllaNor.Blocks;
using EllaNor.Busses;
using Syncfusion.Windows.Forms;
using System.Drawing;
using System.Windows.Forms;

namespace EllaNor
{
    public class ConfigButton : Button
    {
        public string FileName { get; set; }

        public BaseBlock Block { get; set; }

        public MetroForm EditForm { get; set; }

        public Bus ParentBus { get; set; }

        public ConfigButton()
        {
            // These are only starting sizes; because AutoSize and GrowAndShrink are set below, the
            // button resizes to fit its image and caption.
            Width = 55;
            Height = 50;
            TextImageRelation = TextImageRelation.ImageAboveText;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AutoSize = true;
            BackColor = Color.WhiteSmoke;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the shared look is applied before the
        /// caption and image are set.
        /// </summary>
        public ConfigButton(ImageList imageList, int imageIndex, string Caption) : this()
        {
 
            Text = Caption;
            TextImageRelation = TextImageRelation.ImageAboveText;
            ImageList = imageList;
            ImageIndex = imageIndex;
        }

        /// <summary>
        /// Copies the caption, size, image alignment and image from another button, while keeping
        /// this type's flat style and image-above-text layout.
        /// </summary>
        public ConfigButton(System.Windows.Forms.Button sourceButton) : this()
        {

            Text = sourceButton.Text;
            Width = sourceButton.Width;
            Height = sourceButton.Height;
            ImageAlign = sourceButton.ImageAlign;
            TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            ImageList = sourceButton.ImageList;
            ImageIndex = sourceButton.ImageIndex;
        }
    }

    class ButtonDBC : ConfigButton
    {
        public ButtonDBC()
        {
        }
    }
}
