using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ImageControls;

using DataBaseServerLibrary;
using DataBaseClient;
using static SoldaRa.PictureBoxExtra;
using static SoldaRa.ImageRotateControl;
using ValidationControls;

namespace SoldaRa {
    public partial class ThumbList : UserControl {

        /*
         * Thumbsize (max height or width)
         */
        private Size si_ThumbSize = new Size(100, 100);

        /*
         * PictureBoxen for all thumbnails
         */
        private PictureBox[] pb_File;

        /*
         * PictureBox of currently selected thumb
         */
        private int i_SelectedPictureIndex;

        /*
         * Whole database table with all image properties
         */
        private DataTable dt_Thumbs = new DataTable();

        /*
         * Properties of cataloging procedure
         */
        private CataLookProperties clp_CataLookData = new CataLookProperties();

        /*
         * Dirty way to assign an image to every single thumb. ;o) 
         * instead of bg-color...
         */
        private Image img_ThumbBg_Virgin_NoCrop_NoRotate;
        private Image img_ThumbBg_Virgin_Crop_NoRotate;
        private Image img_ThumbBg_Virgin_Crop_Rotate;
        private Image img_ThumbBg_Virgin_NoCrop_Rotate;

        private Image img_ThumbBg_Ready_NoCrop_NoRotate;
        private Image img_ThumbBg_Ready_Crop_NoRotate;
        private Image img_ThumbBg_Ready_Crop_Rotate;
        private Image img_ThumbBg_Ready_NoCrop_Rotate;

        private Image img_ThumbBg_Deleted_NoCrop_NoRotate;
        private Image img_ThumbBg_Deleted_Crop_NoRotate;
        private Image img_ThumbBg_Deleted_Crop_Rotate;
        private Image img_ThumbBg_Deleted_NoCrop_Rotate;
        
        /*
         * Size of border;
         */
        private Size si_ThumbBorderSize = new Size(10, 10);

        /*
         * Borderstyle
         */
        private BorderStyle th_BorderStyle = BorderStyle.FixedSingle;

        /*
         * Colors according to selection state
         * - Category given and not deleted (normal)
         * - field deleted - TRUE 
         * -Image cropped(default 100%) - it's size - TRUE
         */
        private Color co_Deleted = Color.FromArgb(255, 204, 204);
        private Color co_DeletedCropped = Color.FromArgb(204, 153, 153);
        private Color co_Ready = Color.FromArgb(204, 255, 255);
        private Color co_ReadyCropped = Color.FromArgb(153, 204, 204);
        private Color co_Default = Color.LightGray;

        /*
         * Index of the first of all selected images (first click)
         */
        private int i_SelectionStart;

        /*
         * Index of the last of all of all selected images (last with ctrl-click);
         */
        private int i_SelectionStop;

        /*
         * Index of all currently selected images;
         */
        private int[] ai_SelectedThumbs = new Int32[1];

        /*
         * Use this delegate to tell the main form which image selection
         * has chnged.
         */
        public delegate void ImageSelectionChangedDelegate(Int32[] ImageIndexes);
        private ImageSelectionChangedDelegate d;
        public event ImageSelectionChangedDelegate ImageSelectionChanged {
            // Synchronized add and remove take a lock on the instance, so concurrent subscriptions
            // cannot lose a handler.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                d += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                d -= value;
            }
        }

        /*
         * Check which images to show in list
         */
        private ShowThumbs s_ShowThumbs = new ShowThumbs();
        
        /*
         * Object used for all database handling
         */
        private DataBaseClient.DataBaseClient c_DbClient;
        

        /// <summary>
        /// This constructor sets no database client. SetImageDirectories must supply one before any
        /// thumb paints, because painting fetches through c_DbClient.
        /// </summary>
        public ThumbList() {
            s_ShowThumbs.ShowAll             = true;
            s_ShowThumbs.ShowNotCategorized  = false;
            s_ShowThumbs.ShowDeleted         = false;
            s_ShowThumbs.ShowCropped         = false;
            s_ShowThumbs.ShowRotated         = false;
            InitializeComponent();
        }

        public ThumbList(DataBaseClient.DataBaseClient DbClient) {
            c_DbClient                       = DbClient;
            s_ShowThumbs.ShowAll             = true;
            s_ShowThumbs.ShowNotCategorized  = false;
            s_ShowThumbs.ShowDeleted         = false;
            s_ShowThumbs.ShowCropped         = false;
            s_ShowThumbs.ShowRotated         = false;
            InitializeComponent();
        }

        /*
         * Set filenames of differnet colred ur other pictures to be 
         * used instead of background colors
         */
        public void SetImageDirectories(DataBaseClient.DataBaseClient DbClient) {
            // This replaces the client and fetches all twelve backgrounds. It must run before
            // borders are set, or thumbs get a null BackgroundImage and show no background.
            c_DbClient                        = DbClient;
            
            // virgin
            img_ThumbBg_Virgin_NoCrop_NoRotate = c_DbClient.RemoteBitmap(RemoteDbAccess.FILELOCATION.PICSPECIAL, "ThumbBk_Virgin_NoCrop_NoRotate.jpg");
            img_ThumbBg_Virgin_Crop_NoRotate   = c_DbClient.RemoteBitmap(RemoteDbAccess.FILELOCATION.PICSPECIAL, "ThumbBk_Virgin_Crop_NoRotate.jpg");
            img_ThumbBg_Virgin_Crop_Rotate     = c_DbClient.RemoteBitmap(RemoteDbAccess.FILELOCATION.PICSPECIAL, "ThumbBk_Virgin_Crop_Rotate.jpg");
            img_ThumbBg_Virgin_NoCrop_Rotate   = c_DbClient.RemoteBitmap(RemoteDbAccess.FILELOCATION.PICSPECIAL, "ThumbBk_Virgin_NoCrop_Rotate.jpg");

            // ready
            img_ThumbBg_Ready_NoCrop_NoRotate  = c_DbClient.RemoteBitmap(RemoteDbAccess.FILELOCATION.PICSPECIAL, "ThumbBk_Ready_NoCrop_NoRotate.jpg");
            img_ThumbBg_Ready_Crop_NoRotate    = c_DbClient.RemoteBitmap(RemoteDbAccess.FILELOCATION.PICSPECIAL, "ThumbBk_Ready_Crop_NoRotate.jpg");
            img_ThumbBg_Ready_Crop_Rotate      = c_DbClient.RemoteBitmap(RemoteDbAccess.FILELOCATION.PICSPECIAL, "ThumbBk_Ready_Crop_Rotate.jpg");
            img_ThumbBg_Ready_NoCrop_Rotate    = c_DbClient.RemoteBitmap(RemoteDbAccess.FILELOCATION.PICSPECIAL, "ThumbBk_Ready_NoCrop_Rotate.jpg");

            // deleted
            img_ThumbBg_Deleted_NoCrop_NoRotate = c_DbClient.RemoteBitmap(RemoteDbAccess.FILELOCATION.PICSPECIAL, "ThumbBk_Deleted_NoCrop_NoRotate.jpg");
            img_ThumbBg_Deleted_Crop_NoRotate   = c_DbClient.RemoteBitmap(RemoteDbAccess.FILELOCATION.PICSPECIAL, "ThumbBk_Deleted_Crop_NoRotate.jpg");
            img_ThumbBg_Deleted_Crop_Rotate     = c_DbClient.RemoteBitmap(RemoteDbAccess.FILELOCATION.PICSPECIAL, "ThumbBk_Deleted_Crop_Rotate.jpg");
            img_ThumbBg_Deleted_NoCrop_Rotate   = c_DbClient.RemoteBitmap(RemoteDbAccess.FILELOCATION.PICSPECIAL, "ThumbBk_Deleted_NoCrop_Rotate.jpg");

       }

        /*
         * For each picture generate a thumbnail and fill panel.
         * 
         */
        public void PopulateThumbs(DataTable ImageFiles) {
            // The table is kept by reference, and selection indexes are row indexes into it.
            dt_Thumbs   = ImageFiles;
            Int32 Count = dt_Thumbs.Rows.Count;

            // The panel stays disabled while the boxes are built and is enabled again at the end
            // of LoadThumbs.
            flp_Thumbs.Enabled = false;
            LoadThumbs(dt_Thumbs);
        }

        /*
         * Use this function of list control if subset is to be displayed.
         * Otherwiese thre will be browsed through all thumbnails which costs time.
         */
        public void AddThumbnails(ThumbVolumeControl ThumbRange) {
            Int32 Start = ThumbRange.StartNumber;
            Int32 Stop;
            
            // The loop below runs from StartNumber to Stop inclusive, so a StopNumber past the
            // last box is cut back to the last valid index into pb_File.
            if (pb_File.Length > ThumbRange.StopNumber) {
                Stop = ThumbRange.StopNumber;
            } else {
                Stop = pb_File.Length - 1;
            }
            

            // Clear List and refresh 
            flp_Thumbs.Controls.Clear();

            // Add Thumbs of current page to ImagePanel
            for (Int32 i = ThumbRange.StartNumber; i <= Stop; i++) {
                // The panel holds only the current range, because it was cleared first. Boxes
                // outside the range keep their Image once it has been fetched.
                flp_Thumbs.Controls.Add(pb_File[i]);

                // Set color due to state
                SetPictureBoxBorder(pb_File[i], false);
                
                // Pumping messages after each add lets the thumb paint and fetch its image before
                // the next one. Clicks and other events can also run inside this loop.
                Application.DoEvents();
            }
        }

        private void AddPb2Thumblist() {

        }

        /*
         * Set background image according to image state
         */
        private void SetPictureBoxColor(PictureBox picBox) {

            DataRow dr = (DataRow)picBox.Tag;
            Boolean Crop   = false;
            Boolean Rotate = false;

            if (Convert.ToDouble(dr["ImgCropHeight"]) != 1 || Convert.ToDouble(dr["ImgCropWidth"]) != 1) {
                Crop = true;
            }

            // Rotation is matched by the enum name, as UpdateThumbTag stores it. Any other text,
            // including an empty cell, picks a rotate background here.
            if (dr["ImgRotate"].ToString() != RotationDirection.NONE.ToString()) {
                Rotate = true;
            }

            // first: deleted images - select color
            if (dr["Deleted"].ToString().ToLower() == "true") {
                if (Crop && Rotate) {
                    picBox.BackgroundImage = this.img_ThumbBg_Deleted_Crop_Rotate;
                    return;
                }

                if (Crop) {
                    picBox.BackgroundImage = this.img_ThumbBg_Deleted_Crop_NoRotate;
                    return;
                }

                if (Rotate) {
                    picBox.BackgroundImage = this.img_ThumbBg_Deleted_NoCrop_Rotate;
                    return;
                }

                picBox.BackgroundImage = this.img_ThumbBg_Deleted_NoCrop_NoRotate;
                return;
            }

            // second virgin images
            if (dr["KeyWords"].ToString() == String.Empty) {
                if (Crop && Rotate) {
                    picBox.BackgroundImage = this.img_ThumbBg_Virgin_Crop_Rotate;
                    return;
                }

                if (Crop) {
                    picBox.BackgroundImage = this.img_ThumbBg_Virgin_Crop_NoRotate;
                    return;
                }

                if (Rotate) {
                    picBox.BackgroundImage = this.img_ThumbBg_Virgin_NoCrop_Rotate;
                    return;
                }

                picBox.BackgroundImage = this.img_ThumbBg_Virgin_NoCrop_NoRotate;
                return;
 

            }


            // third ready for export picturtes
            if (Crop && Rotate) {
                picBox.BackgroundImage = this.img_ThumbBg_Ready_Crop_Rotate;
                return;
            }

            if (Crop) {
                picBox.BackgroundImage = this.img_ThumbBg_Ready_Crop_NoRotate;
                return;
            }

            if (Rotate) {
                picBox.BackgroundImage = this.img_ThumbBg_Ready_NoCrop_Rotate;
                return;
            }

            picBox.BackgroundImage = this.img_ThumbBg_Ready_NoCrop_NoRotate;
        }

        /// <summary>
        /// Every border change also refreshes the state background, so background images follow
        /// edits made through UpdateThumbTag on the next selection change.
        /// </summary>
        private void SetPictureBoxBorder(PictureBox picBox, Boolean On) {
            
            if (On) {
                picBox.BorderStyle = BorderStyle.Fixed3D;
            
            } else {
                picBox.BorderStyle = BorderStyle.None;
            
            }
            SetPictureBoxColor(picBox);

        }

        /* 
         * Set single Image Index;
         */
        public void SetCurrentImage(Int32 PictureIndex) {
            DataRow drRow;
            
            // reset all selected
            foreach (Int32 SelectedIndex in ai_SelectedThumbs) {
                this.SetPictureBoxBorder(pb_File[SelectedIndex], false);
            }

            // Set First =Last Selection = PictureIndex
            i_SelectionStart   = PictureIndex;
            i_SelectionStop    = PictureIndex;
            ai_SelectedThumbs  = new Int32[1];
            ai_SelectedThumbs[0] = PictureIndex;

            // Highlight selected image.
            this.SetPictureBoxBorder(pb_File[i_SelectionStart], true);

            // Get datarow Data
            drRow = (DataRow)pb_File[i_SelectionStart].Tag;

            // Get selected DataRow from Datatable.
            drRow = dt_Thumbs.Rows[i_SelectionStart];
            // d is invoked directly, so a handler must be subscribed to ImageSelectionChanged
            // before any selection happens.
            d(ai_SelectedThumbs);

            // Center the selected image in thumblist.
            this.CenterImageInList(i_SelectionStart);
         
        }


        /*
         * Center current image in list
         */
        public void CenterImageInList(Int32 SelectedImageIndex) {
            Int32 Increment = 0;
            
            // to center the image also make shure the next two images are visible
            if (SelectedImageIndex + 3 <= (pb_File.Length - 1)) {
                Increment = 3;
            }
            flp_Thumbs.ScrollControlIntoView(pb_File[SelectedImageIndex + Increment]);
        }


        /*
         * Clear ALL current thumbnails.
         */
        public void ClearThumbnails() {
            // After this, pb_File is null, so selection, centering and AddThumbnails need another
            // load first. The selection is reset, as its indexes point into the old boxes.
            flp_Thumbs.Controls.Clear();
            pb_File = null;
            ai_SelectedThumbs = new Int32[1];
        }


        /*
         * check if a thumb has already been selected
         */
        private bool CheckIfThumbSelected(int SelectedIndex) {
            // Selected becomes true if the index occurs anywhere in the array. An empty array
            // yields false.
            bool Selected = false;
            
            foreach (int i in ai_SelectedThumbs) {
                if (i == SelectedIndex) {
                    Selected = true;
                }
            }
            return Selected;
        }


        /*
         * -----------------------------------------------------------
         * Create a picturebox for every thumbnail.
         * -----------------------------------------------------------
         */
        private void LoadThumbs(DataTable Thumbs) {
            DataTable dtThumbs   = Thumbs;
            Resize img_Resize    = new Resize();
            Int32 NumThumbs      = dtThumbs.Rows.Count;
            PictureBox[] pbThumb = new PictureBox[dtThumbs.Rows.Count];
            Int32 Readcount      = 0;
            Int32 Count          = dtThumbs.Rows.Count;
            Int32 BorderSize     = 40;
            Size ThumbSize       = new Size(0, BorderSize);
 
            // The stored height shrinks by BorderSize / 2 = 20 on every load. For example, 100
            // becomes 80 on the first call and 60 on the second, and width follows height.
            si_ThumbSize.Height = si_ThumbSize.Height - BorderSize / 2;
            si_ThumbSize.Width  = si_ThumbSize.Height;

            foreach (DataRow dr in dtThumbs.Rows) {
                pbThumb[Readcount] = new PictureBox();
                
                pbThumb[Readcount].BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;

                // Attach Events
                pbThumb[Readcount].Click += new System.EventHandler(pb_File_Click);
                pbThumb[Readcount].Paint += new System.Windows.Forms.PaintEventHandler(pb_File_Paint);


                // Assign DataRow to Tag
                pbThumb[Readcount].Tag = dr;

                // Check if PIcture(Tag) is to be displayed
                if (s_ShowThumbs.ShowAll) {
                    pbThumb[Readcount].Visible = true;
                }

                if (s_ShowThumbs.ShowNotCategorized) {
                    
                    // Not deleted
                    if (Convert.ToBoolean(dr["Deleted"].ToString()) == false) {
                        // No cataloging data available
                        if ( dr["KeyWords"].ToString().Trim() == String.Empty) {
                            pbThumb[Readcount].Visible = true;
                        
                        } else {
                            pbThumb[Readcount].Visible = false;
                        
                        }
                    } else {
                        // Deleted -> don't show
                        pbThumb[Readcount].Visible = false;
                    }
                }

                
                // if marked for deletion
                if (s_ShowThumbs.ShowDeleted) {
                    pbThumb[Readcount].Visible = Convert.ToBoolean(dr["Deleted"].ToString());
                }


                //Check for crop Status
                if (s_ShowThumbs.ShowCropped) {
                    // This filter compares the text, not the number, so only a cell whose text is
                    // exactly "1" counts as uncropped.
                    if (dr["ImgCropHeight"].ToString() != "1" ||
                        dr["ImgCropWidth"].ToString() != "1") {
                        pbThumb[Readcount].Visible = true;
                    } else {
                        pbThumb[Readcount].Visible = false;
                    }
                }

                // Show images, wich are rotated 
                if (s_ShowThumbs.ShowRotated) {
                    if (dr["ImgRotate"].ToString().Trim() == String.Empty ||
                        dr["ImgRotate"].ToString() == RotationDirection.NONE.ToString()) {
                        pbThumb[Readcount].Visible = false;
                    } else {
                        pbThumb[Readcount].Visible = true;
                    }
                }
                Readcount++;
            }

            // Wait until COMPLETE list is filled with Picturboxes, otherwise
            // paint errors might occur
            flp_Thumbs.Enabled = true;

            // pb_File ends up as the same array as pbThumb, one box per row. Index i in pb_File
            // matches row i of dt_Thumbs, and click handling and SetCurrentImage rely on that.
            pb_File = new PictureBox[Readcount];
            pb_File = pbThumb;
        }

        /// <summary>
        /// This builds the same boxes and visibility rules as LoadThumbs, reporting one progress
        /// step per row. The array is returned through e.Result.
        /// </summary>
        private void bw_LoadThumbs_DoWork(object sender, DoWorkEventArgs e) {
            DataTable dtThumbs   = (DataTable)e.Argument;
            Resize img_Resize    = new Resize();
            Int32 NumThumbs      = dtThumbs.Rows.Count;
            PictureBox[] pbThumb = new PictureBox[dtThumbs.Rows.Count];
            Int32 Readcount      = 0;
            Int32 Count          = dtThumbs.Rows.Count;
            Int32 BorderSize     = 40;
            Size ThumbSize       = new Size(0, BorderSize);
            Size ThumbBoundaries = new Size(150, 150);

            si_ThumbSize.Height = si_ThumbSize.Height - BorderSize / 2;

            foreach (DataRow dr in dtThumbs.Rows) {
                bw_LoadThumbs.ReportProgress(1);
                pbThumb[Readcount] = new PictureBox();

                // Attach Events
                pbThumb[Readcount].Click += new System.EventHandler(pb_File_Click);
                pbThumb[Readcount].Paint += new System.Windows.Forms.PaintEventHandler(pb_File_Paint);


                // Assign DataRow to Tag
                pbThumb[Readcount].Tag = dr;

                // Check if PIcture(Tag) is to be displayed
                if (s_ShowThumbs.ShowAll) {
                    pbThumb[Readcount].Visible = true;
                }

                if (s_ShowThumbs.ShowNotCategorized) {

                    // Not deleted
                    if (Convert.ToBoolean(dr["Deleted"].ToString()) == false) {
                        // No cataloging data available
                        if (dr["KeyWords"].ToString().Trim() == String.Empty) {
                            pbThumb[Readcount].Visible = true;

                        } else {
                            pbThumb[Readcount].Visible = false;

                        }
                    } else {
                        // Deleted -> don't show
                        pbThumb[Readcount].Visible = false;
                    }
                }


                // if marked for deletion
                if (s_ShowThumbs.ShowDeleted) {
                    pbThumb[Readcount].Visible = Convert.ToBoolean(dr["Deleted"].ToString());
                }


                //Check for crop Status
                if (s_ShowThumbs.ShowCropped) {
                    if (dr["ImgCropHeight"].ToString() != "1" ||
                        dr["ImgCropWidth"].ToString() != "1") {
                        pbThumb[Readcount].Visible = true;
                    } else {
                        pbThumb[Readcount].Visible = false;
                    }
                }

                // Show images, wich are rotated 
                if (s_ShowThumbs.ShowRotated) {
                    if (dr["ImgRotate"].ToString().Trim() == String.Empty ||
                        dr["ImgRotate"].ToString() == RotationDirection.NONE.ToString()) {
                        pbThumb[Readcount].Visible = false;
                    } else {
                        pbThumb[Readcount].Visible = true;
                    }
                }
                Readcount++;
            }
            // Give Back Result
            e.Result = pbThumb;
            pbThumb  = null;
        }


        /// <summary>
        /// This runs when the worker finishes. It enables the panel and takes the worker's array as
        /// pb_File, with the same index-to-row mapping.
        /// </summary>
        private void bw_LoadThumbs_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            flp_Thumbs.Enabled = true;

            pb_File = new PictureBox[((PictureBox[])e.Result).Length];

            pb_File = (PictureBox[])e.Result;
        }

        private void bw_LoadThumbs_ProgressChanged(object sender, ProgressChangedEventArgs e) {
        }


        /*
         * Click on a picturebox chooses image for main view, Mouseclick works as follows
         * Click .... select single image (default)
         * Ctrl + Click.. Add images to selection 
         * Shift + Click.. select all images from selection start (previous click) and current click including
         */
        private void pb_File_Click(object sender, EventArgs e) {
            PictureBox picBox = (PictureBox)sender;
            
            
            // reset all selected
            foreach (Int32 SelectedIndex in ai_SelectedThumbs) {
                this.SetPictureBoxBorder(pb_File[SelectedIndex], false);
            }


            // This is a linear search by reference. If the sender is not found, the index is left
            // at the last row, Count - 1.
            for (int i = 0; i < dt_Thumbs.Rows.Count; i++) {
                i_SelectedPictureIndex = i;
                if (pb_File[i] == picBox) {
                    break;
                }


            }

            // ModifierKeys must match exactly. Ctrl+Shift together, or Alt with either, falls to
            // the plain single selection.
            switch (Control.ModifierKeys) {
                
                case Keys.Shift:
                    i_SelectionStop = i_SelectedPictureIndex;
                    // The range includes both ends and is stored ascending whatever the click
                    // direction. For example, start 5 and stop 2 give length 4 and {2, 3, 4, 5}.
                    // The start stays as the anchor, so repeated Shift-clicks measure from the
                    // same thumb.
                    ai_SelectedThumbs = new Int32[Math.Abs(i_SelectionStop - i_SelectionStart) + 1];
                    
                    for (int i = 0; i < ai_SelectedThumbs.Length; i++ ) {
                        if (i_SelectionStop > i_SelectionStart) {
                            ai_SelectedThumbs[i] = i_SelectionStart + i;

                        } else {
                            ai_SelectedThumbs[i] = i_SelectionStop + i;
                        }
                    }
                    break;

                // Ctrl-click toggles one index and leaves the start and stop indexes unchanged. No
                // path adds an index twice, so removal drops exactly one entry and the array of
                // FilesSelected - 1 fills completely. Toggling off the only selected thumb leaves
                // an empty array, and that empty array is passed to the handlers.
                case Keys.Control:
                    // get current number of selected files
                    int FilesSelected = ai_SelectedThumbs.Length;
                    int FilesAdded    = 0;
                   if (CheckIfThumbSelected(i_SelectedPictureIndex)) {
                       // NEW Array 
                       Int32[] TmpSelectedThumbs = new Int32[FilesSelected - 1];
                       
                       // Copy all previously selected files except the
                       // ones to be removed
                       foreach (int i in ai_SelectedThumbs) {
                           if (i != i_SelectedPictureIndex) {
                               TmpSelectedThumbs[FilesAdded] = i;
                               FilesAdded++;
                           }
                       }
                       ai_SelectedThumbs = TmpSelectedThumbs;
                   } else {
                       // Create an index array which size is extended by one (add next index)
                       Int32[] TmpSelectedThumbs = new Int32[FilesSelected + 1];
                       
                       // Copy all previously selected files
                        foreach (int i in ai_SelectedThumbs) {
                            TmpSelectedThumbs[FilesAdded] =  i;
                            FilesAdded++;
                        }

                        // Add the next index
                        TmpSelectedThumbs[FilesAdded]  = i_SelectedPictureIndex;
                        ai_SelectedThumbs = TmpSelectedThumbs;
                    }
                    break;
                
                default:
                    i_SelectionStart = i_SelectedPictureIndex;
                    i_SelectionStop = i_SelectedPictureIndex;
                    ai_SelectedThumbs = new Int32[1];
                    ai_SelectedThumbs[0] = i_SelectionStart;
                    break;
            }
            
            // Highlight selected thumbs.
            foreach (int i in ai_SelectedThumbs) {
                this.SetPictureBoxBorder(pb_File[i], true);
            }

            // Get selected DataRow from Datatable.
            DataRow dr = dt_Thumbs.Rows[i_SelectedPictureIndex];
            d(ai_SelectedThumbs);

            // Center the selected image in thumblist.
            this.CenterImageInList(i_SelectionStart);
        }


        private void flp_Thumbs_Paint(object sender, PaintEventArgs e) {
        }


        /*
         * Load bitmaps
         * *****************************************************************
         * Image Data first serch in Bank - if not present it must be loaded
         * manually from the drive and then written to its right location.
         * *****************************************************************
         */
        private void pb_File_Paint(object sender, PaintEventArgs e) {
            PictureBox pb       = (PictureBox)sender;
            DataRow dr          = (DataRow)pb.Tag;
            Resize ResizeObj    = new Resize();
            Size ThumbBoundaries = new Size(150, 150);

            // Thumbnails are fetched lazily, on the first paint of each box. Once Image is set,
            // later paints make no server call, so a box is fetched at most once unless its Image
            // is cleared.
            if (pb.Image == null) {
          
                // The box is a square sized from the panel height. With the designer height of
                // 150, each thumb is 130 x 130.
                pb.Size       = new Size(flp_Thumbs.Height - 20, flp_Thumbs.Height - 20);
                pb.SizeMode   = PictureBoxSizeMode.Zoom;
                
                string FileName = dr["ImageName"].ToString();
                Image bmpThumb  = c_DbClient.RemoteGetThumbnail(FileName, dr["RelativeLocation"].ToString());
                pb.Image      = bmpThumb;
            }
        }


        /// <summary>
        /// Update the tag of a thumblist - needed for cataloging only
        /// </summary>
        /// <param name="ImageIndex"></param>
        /// <param name="Keywords"></param>
        /// <param name="Deleted"></param>
        /// <param name="Crop"></param>
        /// <param name="ImageRotation"></param>
        public void UpdateThumbTag(Int32 ImageIndex, String Keywords, Boolean Deleted, CropDimensions Crop, ImageRotateControl.RotationDirection ImageRotation) {
            // The Tag holds the DataRow by reference, so these writes change the row in dt_Thumbs
            // too.
            DataRow dr   = (DataRow)pb_File[ImageIndex].Tag;

            dr["KeyWords"]      = Keywords;
            // This is stored as "True" or "False", which matches the case-insensitive check in
            // SetPictureBoxColor and the Convert.ToBoolean filters.
            dr["Deleted"]       = Deleted.ToString();
            dr["ImgCropPosX"]   = Crop.CP_Percent.X;
            dr["ImgCropPosY"]   = Crop.CP_Percent.Y;
            dr["ImgCropWidth"]  = Crop.CS_Percent.Width;
            dr["ImgCropHeight"] = Crop.CS_Percent.Height;
            // The enum name is stored so that the NONE comparisons elsewhere match.
            dr["ImgRotate"]     = ImageRotation.ToString();
            
            pb_File[ImageIndex].Tag = dr;
        }
        

#region ----------------------------------------- Properties ---------------------------------------
        /* 
         * Set Thumbnails border style
         * ------------------------------------------------------------------------------------------
         */
       public Size ThumbBorderSize {
            get {
                return si_ThumbBorderSize;
            } set {
                si_ThumbBorderSize = value;
            }
        }

        /*
         * Set Thumbnails border style
         * ------------------------------------------------------------------------------------------
         */
        public BorderStyle ThumbBorderStyle {
            get {
               return th_BorderStyle;
            } set {
                th_BorderStyle = value;
            }
        }

        /* 
         * Set colors for Thumnailwindow.
         * To be used various states.
         * ------------------------------------------------------------------------------------------
         */
        public Color ColorImageDeleted {
            get {
                return co_Deleted;
            } set {
                co_Deleted = value;
            }
        }

        public Color ColorImageDeletedCropped {
            get {
                return co_DeletedCropped;
            } set {
                co_DeletedCropped = value;
            }
        }

        public Color ColorImageReady4Export {
            get {
                return co_Ready;
            } set {
                co_Ready = value;
            }
        }

        public Color ColorImageReady4ExportCropped {
            get {
                return co_ReadyCropped;
            } set {
                co_ReadyCropped = value;
            }
        }

        public Color ColorDefaultImageBground {
            get {
                return co_Default;
            } set {
                co_Default = value;
            }
        }


        /*
         * ------------------------------------------------- Selected Images Indexes
         */
        
        // Index of first selected image
        public Int32 FirstSelected {
            get {
                return i_SelectionStart;
            
            }
        }

        // Last Selected Index (after multiple selection with shift or ctrl)
        public Int32 LastSElected {
            get {
                return i_SelectionStop;
            }
        }

        // Array containing all indexes of selected images.
        public Int32[] SelectedThumbIndexes {
            get {
                return ai_SelectedThumbs;
            }
        }

        /*
         * ------------------------------------------------- What to show property group
         */
        public Boolean ShowAll {
            get {
                return s_ShowThumbs.ShowAll;
            }
            set {
                s_ShowThumbs.ShowAll = value;
            }
        }

        public Boolean ShowNotCategorized {
            get {
                return s_ShowThumbs.ShowNotCategorized;
            }
            set {
                s_ShowThumbs.ShowNotCategorized = value;
            }
        }

        public Boolean ShowDeleted {
            get {
                return s_ShowThumbs.ShowDeleted;
            }
            set {
                s_ShowThumbs.ShowDeleted = value;
            }
        }

        public Boolean ShowCropped {
            get {
                return s_ShowThumbs.ShowCropped;
            }
            set {
                s_ShowThumbs.ShowCropped = value;
            }
        }

        public Boolean ShowRotated {
            get {
                return s_ShowThumbs.ShowRotated;
            }
            set {
                s_ShowThumbs.ShowRotated = value;
            }
        }

#endregion
       private void flp_Thumbs_Scroll(object sender, ScrollEventArgs e) {
           FlowLayoutPanel flp = (FlowLayoutPanel)sender;
           if (e.Type == ScrollEventType.SmallIncrement || e.Type == ScrollEventType.SmallDecrement) {
               int OldValue    = e.OldValue;
               int NewPosition = e.NewValue;

               // A small scroll step of one unit is multiplied by 25 from the old position. For
               // example, OldValue 100 and NewValue 101 give 125, and NewValue 99 gives 75. Large
               // steps and thumb drags keep the panel's own value.
               NewPosition = (e.NewValue - e.OldValue)  * 25 + e.OldValue;
               // The comparisons are strict, so a target exactly at Minimum or Maximum falls
               // through to the else branch. It still ends on that bound.
               if (NewPosition < flp.VerticalScroll.Maximum && NewPosition > flp.VerticalScroll.Minimum) {
                   flp.VerticalScroll.Value = NewPosition;
               } else {
                   if (NewPosition >= flp.VerticalScroll.Maximum) {
                       flp.VerticalScroll.Value = flp.VerticalScroll.Maximum;
                   } else {
                       if (NewPosition <= flp.VerticalScroll.Minimum) {
                           flp.VerticalScroll.Value = flp.VerticalScroll.Minimum;
                       }
                   }
               }
               // Repainting here raises Paint on the thumbs now in view, and that paint is what
               // fetches any thumbnail not yet loaded.
               flp_Thumbs.Refresh();
           }
       }

    }
}
