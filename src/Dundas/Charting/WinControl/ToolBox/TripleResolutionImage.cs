namespace Dundas.Charting.WinControl.ToolBox
{
	using System;
    using System.Drawing;
    using System.ComponentModel;

	/// <summary>
	/// Contains an image in three resolutions.
	/// </summary>
    [Description("Triple Resolution Image class.")]
    internal class TripleResolutionImage
	{
        #region Fields

        /// <summary>
        /// List image.
        /// </summary>
        [Description("The list (16x16) image.")]
        private Image listImage;

        /// <summary>
        /// Icon image.
        /// </summary>
        [Description("The icon (32x32) image.")]
        private Image iconImage;

        /// <summary>
        /// Thumbnail image.
        /// </summary>
        [Description("The thumbnail (128x128) image.")]
        private Image thumbnailImage;

        #endregion // Fields

        #region Constructors

        /// <summary>
        /// Public constructor.
        /// </summary>
        [Description("Constructor.")]
        public TripleResolutionImage()
        {
        }

        /// <summary>
        /// Public constructor.
        /// </summary>
        /// <param name="listImage">
        /// The list image.
        /// </param>
        /// <param name="iconImage">
        /// The icon image.
        /// </param>
        /// <param name="thumbnailImage">
        /// The thumbnail image.
        /// </param>
        [Description("Constructor.")]
        public TripleResolutionImage( Image listImage, Image iconImage, Image thumbnailImage )
        {
            // The constructor goes through the setters, so each image is resized or copied exactly
            // as a later assignment would be.
            this.ListImage = listImage;
            this.IconImage = iconImage;
            this.ThumbnailImage = thumbnailImage;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The list (16x16) image.
        /// </summary>
        [Description("The list (16x16) image.")]
        public Image ListImage 
        {
            get 
            {
                return this.listImage;
            }

            set 
            {
                // Keep the old image, if any, for release once the new one is built.
                Image oldImage = this.listImage;

                // Resize the new image (if any) to 16x16.
                if (value == null) 
                {
                    this.listImage = null;
                }
                else if (value.Width != 16 || value.Height != 16) 
                {
                    // The Bitmap constructor stretches to the target size without keeping the
                    // aspect ratio; a 48x24 image becomes a distorted 16x16.
                    this.listImage = new Bitmap( value, new Size(16, 16) );
                } 
                else 
                {
                    // A correctly sized image is cloned rather than stored, so the caller keeps
                    // ownership of the instance it passed and may dispose it.
                    this.listImage = value.Clone() as Image;
                }

                // Release old image, if any.
                if (oldImage != null)
                {
                    // Replacing an image disposes the one held before, so an Image obtained
                    // earlier from this getter becomes unusable after the next set.
                    oldImage.Dispose();
                }

                // The event is raised on every set, including when the image is cleared to null.
                this.RaiseImageChangedEvent();
            }
        }

        /// <summary>
        /// The icon (32x32) image.
        /// </summary>
        [Description("The icon (32x32) image.")]
        public Image IconImage 
        {
            get 
            {
                return this.iconImage;
            }
            set 
            {
                // Keep the old image, if any, for release once the new one is built.
                Image oldImage = this.iconImage;

                // Resize the new image (if any) to 32x32.
                if ( value == null ) 
                {
                    this.iconImage = null;
                } 
                else if ( value.Width != 32 || value.Height != 32 ) 
                {
                    // Same rule as the list image: any size other than 32x32 is stretched, not
                    // cropped.
                    this.iconImage = new Bitmap( value, new Size(32, 32) );
                } 
                else 
                {
                    this.iconImage = value.Clone() as Image;
                }

                // Release old image, if any.
                if ( oldImage != null ) 
                {
                    oldImage.Dispose();
                }

                this.RaiseImageChangedEvent();
            }
        }

        /// <summary>
        /// The thumbnail (128x128) image.
        /// </summary>
        [Description("The thumbnail (128x128) image.")]
        public Image ThumbnailImage 
        {
            get 
            {
                return this.thumbnailImage;
            }
            
            set 
            {
                // Keep the old image, if any, for release once the new one is built.
                Image oldImage = this.thumbnailImage;

                // Resize the new image (if any) to 128x128.
                if ( value == null ) 
                {
                    this.thumbnailImage = null;
                } 
                else if ( value.Width != 128 || value.Height != 128 ) 
                {
                    // Same rule as the list image: any size other than 128x128 is stretched, not
                    // cropped.
                    this.thumbnailImage = new Bitmap( value, new Size(128, 128) );
                } 
                else 
                {
                    this.thumbnailImage = value.Clone() as Image;
                }

                // Release old image, if any.
                if ( oldImage != null ) 
                {
                    oldImage.Dispose();
                }

                this.RaiseImageChangedEvent();
            }
        }
        #endregion

        #region Public events

        /// <summary>
        /// The ImageChanged event.
        /// </summary>
        [Description("The ImageChanged event.")]
        public event EventHandler ImageChanged;

        #endregion

        #region Protected members

        /// <summary>
        /// Raises the ImageChanged event.
        /// </summary>
        [Description("Raises the ImageChanged event.")]
        protected void RaiseImageChangedEvent()
	    {
            this.OnImageChanged( EventArgs.Empty );
	    }

        /// <summary>
        /// Internally handles the ImageChanged event.
        /// </summary>
        /// <param name="e">
        /// The event arguments.
        /// </param>
        [Description("Internally handles the ImageChanged event.")]
        protected virtual void OnImageChanged( EventArgs e )
        {
            // The event field is null while nobody is subscribed, so it must be checked before
            // invoking.
            if ( this.ImageChanged != null ) 
            {
                this.ImageChanged( this, e );
            }
        }

        #endregion
    }
}
