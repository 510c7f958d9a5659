/*
 * Lays out four photo frames on a product template, lets the operator fill each frame from a list
 * of order photos, pan, zoom and turn each one, and saves the combined print as a JPEG. Per size
 * type, postionConfig.xml gives the output pixel size, the four frame rectangles in a 960-wide
 * layout and the template image names; choosing a size resizes the frames and empties them. Each
 * frame keeps its own bitmap, canvas offset and scale. Its Paint handler draws from these, and
 * Composite inverts the same mapping to crop the visible region from the full-resolution bitmap.
 * pictureBoxClick picks which frame the list, arrow, zoom and turn controls act on, and a print
 * adds the saved file to the program-wide keychain list and empties the frames.
 */
namespace Print.Manager.UI
{
    using Print.Manager;
    using Print.Manager.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using System.Xml;

    public partial class ImageScale : Form
    {
        /// <summary>
        /// These ids match the id attribute of each Postion element in the configuration.
        /// ReadXMLConfig uses them to pick which frame rectangle an element fills, and skips any
        /// other id.
        /// </summary>
        private const string LeftUpPostion = "LeftUp";
        private const string LeftDownPostion = "LeftDown";
        private const string RightUpPostion = "RightUp";
        private const string RightDownPostion = "RightDown";
        /// <summary>
        /// Only the photo-list click sets this, and the shown code never clears it.
        /// PrintButton_Click does nothing until it is true, so a print needs at least one photo to
        /// have been picked.
        /// </summary>
        private bool AddPrintFlag;
        /// <summary>
        /// True while the Add Template box is checked. Composite then draws the template background
        /// under the photos and the foreground over them.
        /// </summary>
        private bool AddTempFlag;
        /// <summary>
        /// Keyed by size type from the configuration: output size, frame rectangles, the derived
        /// 960-wide layout size and the product type.
        /// </summary>
        private Dictionary<string, AllPostion> allPostionDicionary = new Dictionary<string, AllPostion>();
        /// <summary>
        /// Background template scaled to PhotoPanel's size, placed behind the frames while preview
        /// is on.
        /// </summary>
        private Image backGroundImage;
        private IContainer components;
        /// <summary>
        /// When true, photos are read as files under fromSharFilePath and prints are saved there
        /// too. Otherwise photos are downloaded from each item's HTTP path and prints go under
        /// PhotoPath.
        /// </summary>
        private bool fromSharFilePathFlag;
        private string fromSharFilePath;
        /// <summary>
        /// Thumbnails for listView1, added in the same order as listImageUrl so that each item's
        /// ImageIndex matches its position.
        /// </summary>
        private ImageList imglist = new ImageList();
        private List<string> listImageUrl = new List<string>();
        /// <summary>
        /// Each frame keeps a set of fields. The bitmap is what it shows, and ptBmp is where that
        /// bitmap is drawn before scaling; ptBmp is set to (0,0) wherever it is assigned. ptCanvas
        /// is the screen offset of the bitmap's top-left corner inside the frame. ptCanvasBuf and
        /// ptMouseDown hold the offset and cursor position when a drag began, and nScale is screen
        /// pixels per bitmap pixel.
        /// </summary>
        private Bitmap mLeftDown_bmp;
        private Point mLeftDown_ptBmp;
        private Point mLeftDown_ptCanvas;
        private Point mLeftDown_ptCanvasBuf;
        private Point mLeftDown_ptMouseDown;
        private float mLeftDown_nScale;
        private Bitmap mLeftUp_bmp;
        private Point mLeftUp_ptBmp;
        private Point mLeftUp_ptCanvas;
        private Point mLeftUp_ptCanvasBuf;
        private Point mLeftUp_ptMouseDown;
        private float mLeftUp_nScale;
        private Bitmap mRightDown_bmp;
        private Point mRightDown_ptBmp;
        private Point mRightDown_ptCanvas;
        private Point mRightDown_ptCanvasBuf;
        private Point mRightDown_ptMouseDown;
        private float mRightDown_nScale;
        private Bitmap mRightUp_bmp;
        private Point mRightUp_ptBmp;
        private Point mRightUp_ptCanvas;
        private Point mRightUp_ptCanvasBuf;
        private Point mRightUp_ptMouseDown;
        private float mRightUp_nScale;
        private List<OrderItem> orderItemList = new List<OrderItem>();
        /// <summary>
        /// Root folder for prints when photos do not come from the share folder; read from
        /// Path/PhotoPath in the configuration.
        /// </summary>
        private string PhotoPath = string.Empty;
        /// <summary>
        /// Frame rectangles of the selected size type in 960-wide layout units; Composite maps them
        /// onto the output image.
        /// </summary>
        private ProductKey productKey = new ProductKey();
        private List<string> ProductSizeList = new List<string>();
        /// <summary>
        /// Initial frame scale from Scale/InitScale in the configuration; it stays 0 until
        /// ReadXMLConfig runs.
        /// </summary>
        private float scalef;
        /// <summary>
        /// Zoom change per button click or wheel event. scallTextBox_TextChanged keeps it between
        /// 0.0005 and 0.3.
        /// </summary>
        private float scaleStep = 0.001f;
        private ToolTip scallTooltip = new ToolTip();
        private ScreenSize screensize;
        /// <summary>
        /// Order id of the first item. Each saved print's file name starts with it.
        /// </summary>
        private string orderID;
        /// <summary>
        /// Folder part of the first item's NormalFilePath, up to and including the last '/'. The
        /// print is saved under that same relative folder.
        /// </summary>
        private string varPath;
        /// <summary>
        /// True when the compact 3/4 layout is in use; thumbnails and frame geometry are shrunk to
        /// match.
        /// </summary>
        private bool screenFlag;
        /// <summary>
        /// Size6R is the on-screen layout size, 960 wide with the output's aspect, and SizePhoto6R
        /// is the output size in pixels. Their ratio turns layout coordinates into output pixels.
        /// </summary>
        private System.Drawing.Size Size6R;
        private System.Drawing.Size SizePhoto6R;
        /// <summary>
        /// The frame the controls act on. Its default value, ClickOne, means the top-left frame
        /// until another frame is clicked.
        /// </summary>
        private ClickedStatus pictureBoxClick;
        /// <summary>
        /// Template file names of the selected size type, resolved against strDirectory.
        /// </summary>
        private Temp tempPath = new Temp();
        /// <summary>
        /// The image folder under the working directory, always ending with a backslash;
        /// GetDirectory sets it.
        /// </summary>
        private string strDirectory = string.Empty;
        /// <summary>
        /// Template file names per size type, filled by ReadXMLConfig.
        /// </summary>
        private Dictionary<string, Temp> temDiction = new Dictionary<string, Temp>();

        /// <summary>
        /// Order matters here. The designer controls must exist before they are styled and resized,
        /// and strDirectory must be set before SetScreenAdaptation, whose SetFormSize can build a
        /// template thumbnail from it.
        /// </summary>
        public ImageScale()
        {
            this.InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.GetDirectory();
            this.forePanel.Hide();
            this.pictureBoxLeftUp.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxLeftUp.BackColor = Color.SkyBlue;
            this.pictureBoxLeftDown.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxLeftDown.BackColor = Color.SkyBlue;
            this.pictureBoxRightUp.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxRightUp.BackColor = Color.SkyBlue;
            // The foreground picture box is moved into forePanel and fills it with a transparent
            // back, so the preview snapshot set as forePanel's background shows through. forePanel
            // stays hidden until a preview is asked for.
            this.foregroundPictureBox.BackColor = Color.Transparent;
            this.foregroundPictureBox.Parent = this.forePanel;
            this.foregroundPictureBox.Size = this.forePanel.Size;
            this.foregroundPictureBox.Dock = DockStyle.Fill;
            this.foregroundPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxRightDown.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxRightDown.BackColor = Color.SkyBlue;
            this.SetIcon();
            // The box starts out showing the default step. Text is set before RegistrationEvent,
            // so the TextChanged handler is not yet attached and does not run for it.
            this.scallTextBox.Text = this.scaleStep.ToString();
            this.RegistrationEvent();
            this.SetScreenAdaptation();
            this.listView1.Click += new EventHandler(this.ListView1_Click);
        }

        /// <summary>
        /// Resets every frame's zoom to the configured initial scale and leaves canvas offsets
        /// alone. It runs after the configuration is loaded and after each print.
        /// </summary>
        private void initScale()
        {
            this.mLeftUp_nScale = this.scalef;
            this.mLeftDown_nScale = this.scalef;
            this.mRightUp_nScale = this.scalef;
            this.mRightDown_nScale = this.scalef;
        }

        /// <summary>
        /// Initializes the data.
        /// </summary>
        /// <param name="orderItems">The order items.</param>
        /// <param name="isFromShare">if set to <c>true</c>, the photos come from the share folder.</param>
        /// <param name="fromShareFilePath">The share folder.</param>
        public void Initdata(List<OrderItem> orderItems, bool isFromShare, string fromShareFilePath)
        {
            this.fromSharFilePathFlag = isFromShare;
            this.fromSharFilePath = fromShareFilePath;
            // fromShareFilePath must be non-empty even when isFromShare is false, because its
            // last character is read unconditionally. A trailing backslash is ensured so relative
            // paths can be appended.
            if (this.fromSharFilePath.Substring(this.fromSharFilePath.Length - 1, 1) != @"\")
            {
                this.fromSharFilePath = this.fromSharFilePath + @"\";
            }
            // The previous order's thumbnails and frames are cleared. orderItems is copied item by
            // item, so later changes to the caller's list itself do not reach this form.
            this.listView1.Clear();
            if (this.orderItemList.Count > 0)
            {
                this.orderItemList.Clear();
            }
            orderItems.ForEach(delegate(OrderItem i)
            {
                this.orderItemList.Add(i);
            });
            // LoadImageList requires at least one item, since it reads the order id and the folder
            // from the first one.
            this.LoadImageList();
            this.resetPictureBox();
        }

        /// <summary>
        /// Empties the four frames by giving each a blank 10x10 bitmap, then puts offsets back at
        /// the origin, sets scales to scalef and repaints. Blank bitmaps rather than null keep the
        /// Paint handlers and Composite able to read a width and height from an empty frame.
        /// </summary>
        private void resetPictureBox()
        {
            this.mLeftUp_bmp = new Bitmap(10, 10);
            this.mLeftDown_bmp = new Bitmap(10, 10);
            this.mRightUp_bmp = new Bitmap(10, 10);
            this.mRightDown_bmp = new Bitmap(10, 10);
            this.InitPostion();
            this.pictureBoxLeftDown.Invalidate();
            this.pictureBoxLeftUp.Invalidate();
            this.pictureBoxRightDown.Invalidate();
            this.pictureBoxRightUp.Invalidate();
        }

        /// <summary>
        /// Loads the full-size photo of the clicked list item into the selected frame and fits it
        /// to cover the frame. The four branches repeat the same steps for their own frame. A
        /// portrait photo is turned 90 degrees so its width is at least its height, and the larger
        /// of the two frame-to-bitmap ratios becomes the scale, with the overflow centred.
        /// </summary>
        private void ListView1_Click(object sender, EventArgs e)
        {
            if (!this.AddPrintFlag)
            {
                this.AddPrintFlag = true;
            }
            // FocusedItem is the item just clicked. Its Name is the share-folder path or URL that
            // LoadImageList stored.
            ListView view = (ListView)sender;
            string name = view.FocusedItem.Name;
            if (this.pictureBoxClick == ClickedStatus.ClickOne)
            {
                if (this.fromSharFilePathFlag)
                {
                    this.mLeftUp_bmp = this.GetFile(name);
                }
                else
                {
                    this.mLeftUp_bmp = GetWebImage(WebRequest.Create(name));
                }
                // Rotate90FlipNone turns a portrait photo clockwise into landscape before the fit
                // is worked out.
                if (this.mLeftUp_bmp.Width < this.mLeftUp_bmp.Height)
                {
                    this.mLeftUp_bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }
                // The canvas restarts at the frame origin, so the centring offset below is not
                // added to the previous photo's position.
                this.mLeftUp_ptCanvas = new Point(0, 0);
                // Example: frame 400x332 and photo 1600x1200 give widthRatio 0.25 and heightRatio
                // about 0.2767. The height ratio is larger, so the else branch scales to it. The
                // scaled width is 442, and offsetX = -(442-400)/2 = -21 centres the photo, cutting
                // 21 screen pixels from each side.
                float widthRatio = (float)this.pictureBoxLeftUp.Width / this.mLeftUp_bmp.Width;
                float heightRatio = (float)this.pictureBoxLeftUp.Height / this.mLeftUp_bmp.Height;
                // Taking the larger ratio fills the frame in both directions; the smaller one
                // would leave a border on one axis.
                if ((widthRatio - heightRatio) > 0f)
                {
                    this.mLeftUp_nScale = widthRatio;
                    int scaledHeight = (int)(this.mLeftUp_bmp.Height * this.mLeftUp_nScale);
                    int offsetY = -(scaledHeight - this.pictureBoxLeftUp.Height) / 2;
                    this.mLeftUp_ptCanvas += new Size(0, offsetY);
                }
                else
                {
                    this.mLeftUp_nScale = heightRatio;
                    int scaledWidth = (int)(this.mLeftUp_bmp.Width * this.mLeftUp_nScale);
                    int offsetX = -(scaledWidth - this.pictureBoxLeftUp.Width) / 2;
                    this.mLeftUp_ptCanvas += new Size(offsetX, 0);
                }
                this.mLeftUp_ptBmp = new Point(0, 0);
                this.pictureBoxLeftUp.Invalidate();
            }
            else if (this.pictureBoxClick == ClickedStatus.ClickTwo)
            {
                if (this.fromSharFilePathFlag)
                {
                    this.mRightUp_bmp = this.GetFile(name);
                }
                else
                {
                    this.mRightUp_bmp = GetWebImage(WebRequest.Create(name));
                }
                if (this.mRightUp_bmp.Width < this.mRightUp_bmp.Height)
                {
                    this.mRightUp_bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }
                this.mRightUp_ptCanvas = new Point(0, 0);
                float widthRatio = (float)this.pictureBoxRightUp.Width / this.mRightUp_bmp.Width;
                float heightRatio = (float)this.pictureBoxRightUp.Height / this.mRightUp_bmp.Height;
                if ((widthRatio - heightRatio) > 0f)
                {
                    this.mRightUp_nScale = widthRatio;
                    int scaledHeight = (int)(this.mRightUp_bmp.Height * this.mRightUp_nScale);
                    int offsetY = -(scaledHeight - this.pictureBoxRightUp.Height) / 2;
                    this.mRightUp_ptCanvas += new Size(0, offsetY);
                }
                else
                {
                    this.mRightUp_nScale = heightRatio;
                    int scaledWidth = (int)(this.mRightUp_bmp.Width * this.mRightUp_nScale);
                    int offsetX = -(scaledWidth - this.pictureBoxRightUp.Width) / 2;
                    this.mRightUp_ptCanvas += new Size(offsetX, 0);
                }
                this.mRightUp_ptBmp = new Point(0, 0);
                this.pictureBoxRightUp.Invalidate();
            }
            else if (this.pictureBoxClick == ClickedStatus.ClickThree)
            {
                if (this.fromSharFilePathFlag)
                {
                    this.mLeftDown_bmp = this.GetFile(name);
                }
                else
                {
                    this.mLeftDown_bmp = GetWebImage(WebRequest.Create(name));
                }
                if (this.mLeftDown_bmp.Width < this.mLeftDown_bmp.Height)
                {
                    this.mLeftDown_bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }
                this.mLeftDown_ptCanvas = new Point(0, 0);
                float widthRatio = (float)this.pictureBoxLeftDown.Width / this.mLeftDown_bmp.Width;
                float heightRatio = (float)this.pictureBoxLeftDown.Height / this.mLeftDown_bmp.Height;
                if ((widthRatio - heightRatio) > 0f)
                {
                    this.mLeftDown_nScale = widthRatio;
                    int scaledHeight = (int)(this.mLeftDown_bmp.Height * this.mLeftDown_nScale);
                    int offsetY = -(scaledHeight - this.pictureBoxLeftDown.Height) / 2;
                    this.mLeftDown_ptCanvas += new Size(0, offsetY);
                }
                else
                {
                    this.mLeftDown_nScale = heightRatio;
                    int scaledWidth = (int)(this.mLeftDown_bmp.Width * this.mLeftDown_nScale);
                    int offsetX = -(scaledWidth - this.pictureBoxLeftDown.Width) / 2;
                    this.mLeftDown_ptCanvas += new Size(offsetX, 0);
                }
                this.mLeftDown_ptBmp = new Point(0, 0);
                this.pictureBoxLeftDown.Invalidate();
            }
            else if (this.pictureBoxClick == ClickedStatus.ClickFour)
            {
                if (this.fromSharFilePathFlag)
                {
                    this.mRightDown_bmp = this.GetFile(name);
                }
                else
                {
                    this.mRightDown_bmp = GetWebImage(WebRequest.Create(name));
                }
                if (this.mRightDown_bmp.Width < this.mRightDown_bmp.Height)
                {
                    this.mRightDown_bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }
                this.mRightDown_ptCanvas = new Point(0, 0);
                float widthRatio = (float)this.pictureBoxRightDown.Width / this.mRightDown_bmp.Width;
                float heightRatio = (float)this.pictureBoxRightDown.Height / this.mRightDown_bmp.Height;
                if ((widthRatio - heightRatio) > 0f)
                {
                    this.mRightDown_nScale = widthRatio;
                    int scaledHeight = (int)(this.mRightDown_bmp.Height * this.mRightDown_nScale);
                    int offsetY = -(scaledHeight - this.pictureBoxRightDown.Height) / 2;
                    this.mRightDown_ptCanvas += new Size(0, offsetY);
                }
                else
                {
                    this.mRightDown_nScale = heightRatio;
                    int scaledWidth = (int)(this.mRightDown_bmp.Width * this.mRightDown_nScale);
                    int offsetX = -(scaledWidth - this.pictureBoxRightDown.Width) / 2;
                    this.mRightDown_ptCanvas += new Size(offsetX, 0);
                }
                this.mRightDown_ptBmp = new Point(0, 0);
                this.pictureBoxRightDown.Invalidate();
            }
        }

        /// <summary>
        /// Builds the photo list: one path per order item, a thumbnail for each, and a ListViewItem
        /// whose Name keeps the full path so that a click can load the full photo. Each image is
        /// read or downloaded on the calling thread, one after another.
        /// </summary>
        private void LoadImageList()
        {
            // Both lists are cleared together, which keeps ImageIndex values in step with the new
            // order.
            if (this.listImageUrl.Count > 0)
            {
                this.listImageUrl.Clear();
                this.imglist.Images.Clear();
            }
            // The order id and the relative folder are taken from the first item only, so an empty
            // order list throws here.
            this.orderID = this.orderItemList[0].OrderID;
            string normalFilePath = this.orderItemList[0].NormalFilePath;
            // Example: 'A/B/photo.jpg' gives 'A/B/'. A path with no '/' gives an empty string,
            // because LastIndexOf returns -1, so prints go straight into the root folder.
            this.varPath = normalFilePath.Substring(0, (normalFilePath.LastIndexOf("/") + 1));
            foreach (OrderItem item in this.orderItemList)
            {
                if (this.fromSharFilePathFlag)
                {
                    // Share-folder paths are the share root plus the item's relative path;
                    // Initdata has already made the root end with a backslash.
                    this.listImageUrl.Add(this.fromSharFilePath + item.NormalFilePath);
                }
                else
                {
                    this.listImageUrl.Add(item.NormalHttpFilePath);
                }
            }
            // The compact thumbnail size 122x97 is about 3/4 of the normal 163x130, in step with
            // the 3/4 form layout.
            if (this.screenFlag)
            {
                this.imglist.ImageSize = new System.Drawing.Size(122, 97);
            }
            else
            {
                this.imglist.ImageSize = new System.Drawing.Size(163, 130);
            }
            this.imglist.ColorDepth = ColorDepth.Depth32Bit;
            for (int i = 0; i < this.listImageUrl.Count; i++)
            {
                string path = this.listImageUrl[i];
                if (this.fromSharFilePathFlag)
                {
                    this.imglist.Images.Add(this.GetFile(path));
                }
                else
                {
                    // This sets a process-wide default that allows TLS 1.0, 1.1 and 1.2 for the
                    // HTTPS downloads that follow. It is set again before every request in the
                    // loop.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    WebRequest request = WebRequest.Create(path);
                    this.imglist.Images.Add(GetWebImage(request));
                }
                // ImageIndex equals i because this item's image was just added at position i of
                // imglist.
                ListViewItem listItem = new ListViewItem {
                    ImageIndex = i,
                    Name = path,
                    Text = "Photo_" + i.ToString(),
                    ToolTipText = path
                };
                this.listView1.Items.Add(listItem);
            }
            this.listView1.LargeImageList = this.imglist;
        }

        /// <summary>
        /// Sets the form size.
        /// </summary>
        /// <param name="compact">if set to <c>true</c>, the compact 3/4 layout.</param>
        private void SetFormSize(bool compact)
        {
            // Every direct child control except a DataGridView shrinks to 3/4 in size and position
            // with integer division; controls inside panels are not visited here, and
            // setPictureBox sizes the frames later. Example: PhotoPanel 960x780 at (252,29)
            // becomes 720x585 at (189,21).
            if (compact)
            {
                foreach (Control current in this.Controls)
                {
                    if (!(current is DataGridView))
                    {
                        Console.WriteLine(current.Name);
                        current.Width = (current.Width * 3) / 4;
                        current.Height = (current.Height * 3) / 4;
                        current.Location = new Point((current.Location.X * 3) / 4, (current.Location.Y * 3) / 4);
                    }
                }
                // The form itself shrinks the same way, so the whole layout keeps its proportions.
                this.Size = new System.Drawing.Size((this.Size.Width * 3) / 4, (this.Size.Height * 3) / 4);
            }
            // With a template selected, the preview background is rebuilt at the panel's current
            // size.
            if (this.AddTempFlag)
            {
                this.backGroundImage = this.MakeThumbnail(this.strDirectory + this.tempPath.BackGround, this.PhotoPanel.Width, this.PhotoPanel.Height, "HW");
            }
        }

        /// <summary>
        /// 按模版比例生成定型图片
        /// </summary>
        /// <param name="originalImagePath">原图路径（物理路径）</param>
        /// <param name="width">生成定型宽度</param>
        /// <param name="height">生成定型高度</param>
        /// <param name="mode">生成定型的模式（HW,W,H,Cut）</param>
        public Image MakeThumbnail(string originalImagePath, int width, int height, string mode)
        {
            // The modes work in integer arithmetic. W keeps the requested width and derives the
            // height, H does the reverse, Cut crops the centre of the source to the target aspect,
            // and HW or any other text stretches to exactly width x height. Example for W: a
            // 1200x800 source with width 600 gives height 400.
            using (Image image = Image.FromFile(Path.GetFullPath(originalImagePath)))
            {
                var towidth = width;
                var toheight = height;
                var x = 0;
                var y = 0;
                var ow = image.Width;
                var oh = image.Height;
                switch (mode)
                {
                    case "W":
                        toheight = image.Height * width / image.Width;
                        break;
                    case "H":
                        towidth = image.Width * height / image.Height;
                        break;
                    case "Cut":
                        // Cut example: a 1200x800 source into 600x600. Here 1.5 > 1, so the source
                        // is too wide: ow = 800, oh = 800 and x = 200, and the centred 800x800
                        // square is drawn into 600x600.
                        if ((double)image.Width / image.Height > (double)towidth / toheight)
                        {
                            oh = image.Height;
                            ow = image.Height * towidth / toheight;
                            y = 0;
                            x = (image.Width - ow) / 2;
                        }
                        else
                        {
                            ow = image.Width;
                            oh = image.Width * height / towidth;
                            x = 0;
                            y = (image.Height - oh) / 2;
                        }
                        break;
                    case "HW": //指定高宽缩放（可能变形）                
                    default:
                        break;
                }

                //新建一个bmp图片
                Bitmap bitmap = new Bitmap(towidth, toheight);

                //新建一个画板
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    //设置高质量插值法
                    g.InterpolationMode = InterpolationMode.High;

                    //设置高质量,低速度呈现平滑程度
                    g.SmoothingMode = SmoothingMode.HighQuality;

                    //清空画布并以透明背景色填充
                    g.Clear(Color.Transparent);

                    //在指定位置并且按指定大小绘制原图片的指定部分
                    g.DrawImage(image, new Rectangle(0, 0, towidth, toheight),
                        new Rectangle(x, y, ow, oh),
                        GraphicsUnit.Pixel);
                }
                GC.Collect();
                // The result is a new bitmap independent of the source file, which the using block
                // closes. The caller owns the returned bitmap and disposes of it.
                return bitmap;
            }
        }

        /// <summary>
        /// Fits sourceImage, centred and keeping its aspect, inside a targetWidth x targetHeight
        /// white canvas, never enlarging it. The finally block disposes the source on success and
        /// failure alike, so the caller must not use it afterwards. On any exception the error is
        /// logged and null is returned.
        /// </summary>
        public Image pictureProcess(Image sourceImage, int targetWidth, int targetHeight)
        {
            int width;
            int height;
            try
            {
                Bitmap bitmap = new Bitmap(targetWidth, targetHeight);
                Graphics graphics = Graphics.FromImage(bitmap);
                graphics.Clear(Color.White);
                // Example: 800x600 into 400x400 reaches the last branch, giving width 400 and
                // height 300; that fits, so the image is drawn at (0,50). A 300x200 source falls
                // in the third branch and is drawn unscaled at (50,100).
                if ((sourceImage.Width > targetWidth) && (sourceImage.Height <= targetHeight))
                {
                    width = targetWidth;
                    height = width * sourceImage.Height / sourceImage.Width;
                }
                else if ((sourceImage.Width <= targetWidth) && (sourceImage.Height > targetHeight))
                {
                    height = targetHeight;
                    width = height * sourceImage.Width / sourceImage.Height;
                }
                else if ((sourceImage.Width <= targetWidth) && (sourceImage.Height <= targetHeight))
                {
                    width = sourceImage.Width;
                    height = sourceImage.Height;
                }
                else
                {
                    width = targetWidth;
                    height = (width * sourceImage.Height) / sourceImage.Width;
                    if (height > targetHeight)
                    {
                        height = targetHeight;
                        width = (height * sourceImage.Width) / sourceImage.Height;
                    }
                }
                graphics.DrawImage(sourceImage, (targetWidth - width) / 2, (targetHeight - height) / 2, width, height);
                graphics.Dispose();
                return bitmap;
            }
            catch (Exception exception)
            {
                LorleMex.Logger.Log.Error("",  exception);
                return null;
            }
            finally
            {
                if (sourceImage != null)
                {
                    sourceImage.Dispose();
                }
            }
        }

        private void SetSizeTypeCombox()
        {
            // Size types are added in configuration order; sizeComBox_Set then selects the first.
            foreach (string sizeType in this.ProductSizeList)
            {
                this.sizeComboBox.Items.Add(sizeType);
            }
        }

        /// <summary>
        /// Gets the directory.
        /// </summary>
        private void GetDirectory()
        {
            // Example: 'C:\App' becomes 'C:\App\image\', and 'C:\' becomes 'C:\image\'. The result
            // depends on the working directory at construction time, not on where the executable
            // lives.
            this.strDirectory = Environment.CurrentDirectory;
            if (this.strDirectory.Substring(this.strDirectory.Length - 1, 1) != @"\")
            {
                this.strDirectory = this.strDirectory + @"\" + "image" + @"\";
            }
            else
            {
                this.strDirectory = this.strDirectory + "image" + @"\";
            }
        }

        /// <summary>
        /// Sets the icon.
        /// </summary>
        private void SetIcon()
        {
            // The button faces come from the project resources; the designer only sets Zoom layout
            // for them.
            this.Icon = Resources.PrintIco;
            this.UpButton.BackgroundImage = Resources.Up;
            this.DownButton.BackgroundImage = Resources.Down;
            this.LeftButton.BackgroundImage = Resources.Left;
            this.RightButton.BackgroundImage = Resources.Right;
            this.EnlargeButton.BackgroundImage = Resources.Enlarge;
            this.NarrowButton.BackgroundImage = Resources.Narrow;
            this.PrintButton.BackgroundImage = Resources.Print;
            this.turnLeftButton.BackgroundImage = Resources.TurnLeft;
            this.turnRightButton.BackgroundImage = Resources.TurnRight;
        }

        /// <summary>
        /// Sets the screen adaptation.
        /// </summary>
        private void SetScreenAdaptation()
        {
            // The working area is that of the screen holding the form, which leaves out taskbars
            // and docked bars.
            Rectangle workingArea = Screen.GetWorkingArea(this);
            this.screensize.width = workingArea.Width;
            this.screensize.height = workingArea.Height;
            // A working area under 1500 wide or 800 high switches to the 3/4 compact layout.
            // screenFlag is read later by LoadImageList and setPictureBox.
            if ((this.screensize.width < 1500) || (this.screensize.height < 800))
            {
                this.screenFlag = true;
                this.SetFormSize(true);
            }
            else
            {
                this.screenFlag = false;
                // Passing false skips the resize but still rebuilds the template background when
                // one is selected.
                this.SetFormSize(false);
            }
        }

        /// <summary>
        /// Attaches the handlers for the frames, buttons and zoom-step box. The list click,
        /// checkboxes, size box and Load are wired by the constructor and designer instead. The
        /// constructor calls this once, and each further call would attach every handler again.
        /// </summary>
        public void RegistrationEvent()
        {
            this.pictureBoxLeftUp.Paint += new PaintEventHandler(this.pictureBoxLeftUp_Paint);
            this.pictureBoxLeftUp.MouseDown += new MouseEventHandler(this.pictureBoxLeftUp_MouseDown);
            this.pictureBoxLeftUp.MouseMove += new MouseEventHandler(this.pictureBoxLeftUp_MouseMove);
            this.pictureBoxLeftUp.MouseWheel += new MouseEventHandler(this.pictureBoxLeftUp_MouseWheel);
            this.pictureBoxLeftDown.Paint += new PaintEventHandler(this.pictureBoxLeftDown_Paint);
            this.pictureBoxLeftDown.MouseDown += new MouseEventHandler(this.pictureBoxLeftDown_MouseDown);
            this.pictureBoxLeftDown.MouseMove += new MouseEventHandler(this.pictureBoxLeftDown_MouseMove);
            this.pictureBoxLeftDown.MouseWheel += new MouseEventHandler(this.pictureBoxLeftDown_MouseWheel);
            this.pictureBoxRightUp.Paint += new PaintEventHandler(this.pictureBoxRightUp_Paint);
            this.pictureBoxRightUp.MouseDown += new MouseEventHandler(this.pictureBoxRightUp_MouseDown);
            this.pictureBoxRightUp.MouseMove += new MouseEventHandler(this.pictureBoxRightUp_MouseMove);
            this.pictureBoxRightUp.MouseWheel += new MouseEventHandler(this.pictureBoxRightUp_MouseWheel);
            this.pictureBoxRightDown.Paint += new PaintEventHandler(this.pictureBoxRightDown_Paint);
            this.pictureBoxRightDown.MouseDown += new MouseEventHandler(this.pictureBoxRightDown_MouseDown);
            this.pictureBoxRightDown.MouseMove += new MouseEventHandler(this.pictureBoxRightDown_MouseMove);
            this.pictureBoxRightDown.MouseWheel += new MouseEventHandler(this.pictureBoxRightDown_MouseWheel);
            this.pictureBoxLeftUp.Click += new EventHandler(this.pictureBoxLeftUp_Click);
            this.pictureBoxLeftDown.Click += new EventHandler(this.pictureBoxLeftDown_Click);
            this.pictureBoxRightUp.Click += new EventHandler(this.pictureBoxRightUp_Click);
            this.pictureBoxRightDown.Click += new EventHandler(this.pictureBoxRightDown_Click);
            this.EnlargeButton.Click += new EventHandler(this.EnlargeButton_Click);
            this.NarrowButton.Click += new EventHandler(this.NarrowButton_Click);
            this.UpButton.Click += new EventHandler(this.UpButton_Click);
            this.DownButton.Click += new EventHandler(this.DownButton_Click);
            this.LeftButton.Click += new EventHandler(this.LeftButton_Click);
            this.RightButton.Click += new EventHandler(this.RightButton_Click);
            this.PrintButton.Click += new EventHandler(this.PrintButton_Click);
            this.turnLeftButton.Click += new EventHandler(this.TurnLeftButton_Click);
            this.turnRightButton.Click += new EventHandler(this.turnRightButton_Click);
            this.scallTextBox.TextChanged += new EventHandler(this.scallTextBox_TextChanged);
            this.scallTextBox.MouseEnter += new EventHandler(this.ScallTextBox_MouseEnter);
            this.scallTextBox.MouseLeave += new EventHandler(this.ScallTextBox_MouseLeave);
        }

        /// <summary>
        /// Shows the accepted range of the zoom step beside the box while the cursor is over it.
        /// </summary>
        private void ScallTextBox_MouseEnter(object sender, EventArgs e)
        {
            this.scallTooltip.Show("Plese input number: 0.0005 ~ 0.3000!", this.scallTextBox);
        }

        private void ScallTextBox_MouseLeave(object sender, EventArgs e)
        {
            this.scallTooltip.Hide(this.scallTextBox);
        }

        /// <summary>
        /// Parses with the current culture; text that does not parse falls back to 0.001, and then
        /// the step is clamped. Examples: 'abc' gives 0.001, '0.0001' gives 0.0005 and '2' gives
        /// 0.3. Each keystroke updates scaleStep, so partly typed text is clamped too, while the
        /// box text itself is left as typed.
        /// </summary>
        public void scallTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!float.TryParse(this.scallTextBox.Text, out this.scaleStep))
            {
                this.scaleStep = 0.001f;
            }
            // The lower test compares against 0.000499, so a value from 0.000499 up to 0.0005 is
            // kept as typed.
            if (0.000499f > this.scaleStep)
            {
                this.scaleStep = 0.0005f;
            }
            if (0.3f < this.scaleStep)
            {
                this.scaleStep = 0.3f;
            }
        }

        /// <summary>
        /// Reads the file.
        /// </summary>
        /// <param name="path">The path.</param>
        private MemoryStream ReadFile(string path)
        {
            // A missing file yields null, which GetFile passes on to its caller.
            if (!File.Exists(path))
            {
                return null;
            }
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // The whole file is read into memory, so the returned stream no longer depends on
                // the file once the using block closes it.
                byte[] buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);
                return new MemoryStream(buffer);
            }
        }

        /// <summary>
        /// A 32bpp copy of the photo in the stream: this Mono's libgdiplus aborts when the turn
        /// buttons' RotateFlip turns a 24bpp bitmap (as a JPEG loads) that a frame has already drawn.
        /// </summary>
        private static Bitmap Copy32bpp(Stream stream)
        {
            using (Image image = Image.FromStream(stream))
            {
                // new Bitmap(image) draws the decoded image into a fresh bitmap, which stays valid
                // after the source image and its stream are disposed.
                return new Bitmap(image);
            }
        }

        /// <summary>
        /// The photo of the web request, read into memory, so that the response is closed and its
        /// connection freed.
        /// </summary>
        private static Bitmap GetWebImage(WebRequest request)
        {
            using (WebResponse response = request.GetResponse())
            {
                // The response stream is copied into memory before the using block closes the
                // response; Copy32bpp then decodes from that copy.
                MemoryStream memory = new MemoryStream();
                response.GetResponseStream().CopyTo(memory);
                return Copy32bpp(memory);
            }
        }

        /// <summary>
        /// Returns null when the file does not exist. Otherwise it returns a 32bpp copy decoded
        /// from the file's bytes held in memory.
        /// </summary>
        private Bitmap GetFile(string path)
        {
            MemoryStream stream = this.ReadFile(path);
            if (stream != null)
            {
                return Copy32bpp(stream);
            }
            return null;
        }

        public Bitmap Composite()
        {
            // Finds the part of each bitmap that shows inside its on-screen frame. leftUpStart is
            // the bitmap pixel at the frame's top-left corner (-canvas / scale), and leftUpEnd is
            // the frame's bottom-right corner from the bitmap's origin. leftUpCrop is the visible
            // extent in bitmap pixels. Example: frame 400x332, canvas (-50,0), scale 0.5 gives
            // leftUpStart (100,0), then (450/0.5 - 100, 332/0.5) = (800,664). The same crop is then
            // drawn into the frame's rectangle in the output.
            Size leftUpEnd = this.pictureBoxLeftUp.Size - (Size)this.mLeftUp_ptCanvas;
            PointF leftUpStart = new PointF(-this.mLeftUp_ptCanvas.X / this.mLeftUp_nScale, -this.mLeftUp_ptCanvas.Y / this.mLeftUp_nScale);
            Size leftUpCrop = (Size)Point.Round(new PointF(leftUpEnd.Width / this.mLeftUp_nScale, leftUpEnd.Height / this.mLeftUp_nScale)) - (Size)Point.Round(leftUpStart);
            Size rightUpEnd = this.pictureBoxRightUp.Size - (Size)this.mRightUp_ptCanvas;
            PointF rightUpStart = new PointF(-this.mRightUp_ptCanvas.X / this.mRightUp_nScale, -this.mRightUp_ptCanvas.Y / this.mRightUp_nScale);
            Size rightUpCrop = (Size)Point.Round(new PointF(rightUpEnd.Width / this.mRightUp_nScale, rightUpEnd.Height / this.mRightUp_nScale)) - (Size)Point.Round(rightUpStart);
            Size leftDownEnd = this.pictureBoxLeftDown.Size - (Size)this.mLeftDown_ptCanvas;
            PointF leftDownStart = new PointF(-this.mLeftDown_ptCanvas.X / this.mLeftDown_nScale, -this.mLeftDown_ptCanvas.Y / this.mLeftDown_nScale);
            Size leftDownCrop = (Size)Point.Round(new PointF(leftDownEnd.Width / this.mLeftDown_nScale, leftDownEnd.Height / this.mLeftDown_nScale)) - (Size)Point.Round(leftDownStart);
            Size rightDownEnd = this.pictureBoxRightDown.Size - (Size)this.mRightDown_ptCanvas;
            PointF rightDownStart = new PointF(-this.mRightDown_ptCanvas.X / this.mRightDown_nScale, -this.mRightDown_ptCanvas.Y / this.mRightDown_nScale);
            Size rightDownCrop = (Size)Point.Round(new PointF(rightDownEnd.Width / this.mRightDown_nScale, rightDownEnd.Height / this.mRightDown_nScale)) - (Size)Point.Round(rightDownStart);

            // scalePoint converts 960-wide layout units to output pixels. Example: an output of
            // 1800x1200 gives a layout of 960x640, so both factors are 1.875. A frame at x = 22
            // with width 400 then lands at x = 41 with width 750.
            PointF scalePoint = new PointF((float)((double)this.SizePhoto6R.Width / this.Size6R.Width),
                (float)((double)this.SizePhoto6R.Height / this.Size6R.Height));

            Bitmap bitmap;
            // The base is the background template stretched to the output size when a template is
            // on and its file exists; otherwise it is a blank canvas. Both are tagged at 300 dpi.
            if (this.AddTempFlag)
            {
                if (File.Exists(this.strDirectory + this.tempPath.BackGround))
                {
                    // load background image and resize it
                    using (Image thumbnail = this.MakeThumbnail(this.strDirectory + this.tempPath.BackGround, this.SizePhoto6R.Width,
                        this.SizePhoto6R.Height, "HW"))
                    {
                        // Copying into a new Bitmap lets the thumbnail be disposed at the end of
                        // the using block.
                        bitmap = new Bitmap(thumbnail);
                    }
                    bitmap.SetResolution(300f, 300f);
                }
                else
                {
                    bitmap = new Bitmap(this.SizePhoto6R.Width, this.SizePhoto6R.Height, PixelFormat.Format32bppRgb);
                    bitmap.SetResolution(300f, 300f);
                }
            }
            else
            {
                // create empty white background as default
                bitmap = new Bitmap(this.SizePhoto6R.Width, this.SizePhoto6R.Height, PixelFormat.Format32bppRgb);
                bitmap.SetResolution(300f, 300f);
            }
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // White is cleared only without a loaded background, so that one is not wiped.
                if (!this.AddTempFlag || !File.Exists(this.strDirectory + this.tempPath.BackGround))
                {
                    g.Clear(Color.White);
                }
                g.SmoothingMode = SmoothingMode.HighQuality;
                // Each frame's crop, taken in bitmap pixels from its start point, is stretched
                // into that frame's rectangle on the output. What showed inside the frame on
                // screen is what prints, at output resolution.
                g.DrawImage(this.mLeftUp_bmp,
                    new Rectangle((int) (this.productKey.leftUpPro.x * scalePoint.X),
                        (int) (this.productKey.leftUpPro.y * scalePoint.Y),
                        (int) (this.productKey.leftUpPro.width * scalePoint.X),
                        (int) (this.productKey.leftUpPro.height * scalePoint.Y)), leftUpStart.X, leftUpStart.Y, leftUpCrop.Width, leftUpCrop.Height,
                    GraphicsUnit.Pixel);
                g.DrawImage(this.mRightUp_bmp,
                    new Rectangle((int) (this.productKey.rightUpPro.x * scalePoint.X),
                        (int) (this.productKey.rightUpPro.y * scalePoint.Y),
                        (int) (this.productKey.rightUpPro.width * scalePoint.X),
                        (int) (this.productKey.rightUpPro.height * scalePoint.Y)), rightUpStart.X, rightUpStart.Y, rightUpCrop.Width,
                    rightUpCrop.Height, GraphicsUnit.Pixel);
                g.DrawImage(this.mLeftDown_bmp,
                    new Rectangle((int) (this.productKey.leftDownPro.x * scalePoint.X),
                        (int) (this.productKey.leftDownPro.y * scalePoint.Y),
                        (int) (this.productKey.leftDownPro.width * scalePoint.X),
                        (int) (this.productKey.leftDownPro.height * scalePoint.Y)), leftDownStart.X, leftDownStart.Y, leftDownCrop.Width,
                    leftDownCrop.Height, GraphicsUnit.Pixel);
                g.DrawImage(this.mRightDown_bmp,
                    new Rectangle((int) (this.productKey.rightDownPro.x * scalePoint.X),
                        (int) (this.productKey.rightDownPro.y * scalePoint.Y),
                        (int) (this.productKey.rightDownPro.width * scalePoint.X),
                        (int) (this.productKey.rightDownPro.height * scalePoint.Y)), rightDownStart.X, rightDownStart.Y, rightDownCrop.Width,
                    rightDownCrop.Height, GraphicsUnit.Pixel);
                // The foreground is drawn last and stretched over the whole output, so it covers
                // the photos wherever it is opaque.
                if (this.AddTempFlag && File.Exists(this.strDirectory + this.tempPath.ForeGround))
                {
                    using (Image foreground = Image.FromFile(Path.GetFullPath(this.strDirectory + this.tempPath.ForeGround)))
                    {
                        using (Bitmap foregroundBitmap = new Bitmap(foreground))
                        {
                            foregroundBitmap.SetResolution(300f, 300f);
                            g.DrawImage(foregroundBitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                        }
                    }
                }
            }            
            GC.Collect();
            // Returns a new bitmap owned by the caller; PrintButton_Click saves it and then
            // disposes of it.
            return bitmap;
        }

        /// <summary>
        /// Composes the print, saves it as a JPEG, queues the file and empties the frames for the
        /// next keychain.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            if (this.AddPrintFlag)
            {
                // Unchecking preview first hides the overlay panel through the checkbox's own
                // handler.
                this.previewCheckBox.CheckState = CheckState.Unchecked;
                Bitmap bitmap = this.Composite();
                // The resolution is set again on the returned bitmap before saving, so the JPEG
                // carries 300 dpi.
                bitmap.SetResolution(300f, 300f);
                // Example: order 'A12' printed at 14:05:09 is saved as 'A12_140509.jpg'.
                string fileName = this.orderID + DateTime.Now.ToString("_HHmmss") + ".jpg";
                string path;
                // The print goes into the same relative folder as the photos. That is under the
                // share root when photos come from there, and under PhotoPath otherwise; the
                // folder is created when missing.
                if (this.fromSharFilePathFlag)
                {
                    path = this.fromSharFilePath + this.varPath;
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    bitmap.Save(Path.GetFullPath(path + fileName), ImageFormat.Jpeg);
                }
                else
                {
                    path = this.PhotoPath + this.varPath;
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    bitmap.Save(Path.GetFullPath(path + fileName), ImageFormat.Jpeg);
                }
                // The bitmap is disposed once it is saved; only its path goes on to the product
                // list.
                bitmap.Dispose();
                // PrintCopy allows 1 to 1000 with no decimals, so the parsed copy count is a whole
                // number in that range.
                KeyChainProduct item = new KeyChainProduct {
                    FilePath = path + fileName,
                    Copies = int.Parse(this.PrintCopy.Value.ToString()),
                    ProductName = this.productTextBox.Text
                };
                // The saved file joins the program-wide keychain list together with its copies and
                // product type.
                Program.keyChainProductList.Add(item);
                // The frames are emptied and the copy count is reset to 1; initScale then sets
                // every frame's scale to scalef.
                this.resetPictureBox();
                this.PrintCopy.Value = 1M;
                this.initScale();
            }
        }

        /// <summary>
        /// Moves the selected frame's photo up one screen pixel by lowering its canvas Y offset.
        /// The Down, Left and Right handlers below do the same along their own axis and direction.
        /// </summary>
        private void UpButton_Click(object sender, EventArgs e)
        {
            switch (this.pictureBoxClick)
            {
                case ClickedStatus.ClickOne:
                    this.mLeftUp_ptCanvas -= new Size(0, 1);
                    this.pictureBoxLeftUp.Invalidate();
                    break;

                case ClickedStatus.ClickTwo:
                    this.mRightUp_ptCanvas -= new Size(0, 1);
                    this.pictureBoxRightUp.Invalidate();
                    break;

                case ClickedStatus.ClickThree:
                    this.mLeftDown_ptCanvas -= new Size(0, 1);
                    this.pictureBoxLeftDown.Invalidate();
                    break;

                case ClickedStatus.ClickFour:
                    this.mRightDown_ptCanvas -= new Size(0, 1);
                    this.pictureBoxRightDown.Invalidate();
                    break;
            }
        }

        private void DownButton_Click(object sender, EventArgs e)
        {
            switch (this.pictureBoxClick)
            {
                case ClickedStatus.ClickOne:
                    this.mLeftUp_ptCanvas += new Size(0, 1);
                    this.pictureBoxLeftUp.Invalidate();
                    break;

                case ClickedStatus.ClickTwo:
                    this.mRightUp_ptCanvas += new Size(0, 1);
                    this.pictureBoxRightUp.Invalidate();
                    break;

                case ClickedStatus.ClickThree:
                    this.mLeftDown_ptCanvas += new Size(0, 1);
                    this.pictureBoxLeftDown.Invalidate();
                    break;

                case ClickedStatus.ClickFour:
                    this.mRightDown_ptCanvas += new Size(0, 1);
                    this.pictureBoxRightDown.Invalidate();
                    break;
            }
        }

        private void LeftButton_Click(object sender, EventArgs e)
        {
            switch (this.pictureBoxClick)
            {
                case ClickedStatus.ClickOne:
                    this.mLeftUp_ptCanvas -= new Size(1, 0);
                    this.pictureBoxLeftUp.Invalidate();
                    break;

                case ClickedStatus.ClickTwo:
                    this.mRightUp_ptCanvas -= new Size(1, 0);
                    this.pictureBoxRightUp.Invalidate();
                    break;

                case ClickedStatus.ClickThree:
                    this.mLeftDown_ptCanvas -= new Size(1, 0);
                    this.pictureBoxLeftDown.Invalidate();
                    break;

                case ClickedStatus.ClickFour:
                    this.mRightDown_ptCanvas -= new Size(1, 0);
                    this.pictureBoxRightDown.Invalidate();
                    break;
            }
        }

        private void RightButton_Click(object sender, EventArgs e)
        {
            switch (this.pictureBoxClick)
            {
                case ClickedStatus.ClickOne:
                    this.mLeftUp_ptCanvas += new Size(1, 0);
                    this.pictureBoxLeftUp.Invalidate();
                    break;

                case ClickedStatus.ClickTwo:
                    this.mRightUp_ptCanvas += new Size(1, 0);
                    this.pictureBoxRightUp.Invalidate();
                    break;

                case ClickedStatus.ClickThree:
                    this.mLeftDown_ptCanvas += new Size(1, 0);
                    this.pictureBoxLeftDown.Invalidate();
                    break;

                case ClickedStatus.ClickFour:
                    this.mRightDown_ptCanvas += new Size(1, 0);
                    this.pictureBoxRightDown.Invalidate();
                    break;
            }
        }

        /// <summary>
        /// Zooms the top-left frame out by one scaleStep while keeping the photo point under the
        /// frame centre fixed. offset is the canvas origin relative to the centre. The first
        /// subtraction puts the origin at centre + offset / scale and turns offset into bitmap
        /// units. The final addition then moves the origin to centre + offset * newScale. The
        /// enlarge method and the other frames' versions follow the same steps.
        /// </summary>
        private void NarrowPictureBoxLeftUp()
        {
            SizeF offset = (Size) this.mLeftUp_ptCanvas - new System.Drawing.Size(this.pictureBoxLeftUp.Width / 2, this.pictureBoxLeftUp.Height / 2);
            float width = offset.Width / this.mLeftUp_nScale;
            float height = offset.Height / this.mLeftUp_nScale;
            this.mLeftUp_ptCanvas.X -= (int) (offset.Width - width);
            this.mLeftUp_ptCanvas.Y -= (int) (offset.Height - height);
            offset.Width = width;
            offset.Height = height;
            // A step that would take the scale below 0.001 is undone, leaving the scale unchanged.
            if ((this.mLeftUp_nScale -= this.scaleStep) < 0.001f)
            {
                this.mLeftUp_nScale += this.scaleStep;
            }
            this.mLeftUp_ptCanvas.X += (int) ((offset.Width * this.mLeftUp_nScale) - offset.Width);
            this.mLeftUp_ptCanvas.Y += (int) ((offset.Height * this.mLeftUp_nScale) - offset.Height);
            this.pictureBoxLeftUp.Invalidate();
        }

        /// <summary>
        /// Worked example with scale 0.5 and step 0.1: a 400x332 frame with canvas (0,0) has offset
        /// (-200,-166). The first stage gives canvas (-200,-166) and offset (-400,-332). At scale
        /// 0.6 the second stage adds 160 and 132, giving (-40,-34). The exact result would be
        /// (-40,-33.2), because each int cast truncates toward zero.
        /// </summary>
        private void EnlargePictureBoxLeftUp()
        {
            SizeF offset = (Size) this.mLeftUp_ptCanvas - new System.Drawing.Size(this.pictureBoxLeftUp.Width / 2, this.pictureBoxLeftUp.Height / 2);
            float width = offset.Width / this.mLeftUp_nScale;
            float height = offset.Height / this.mLeftUp_nScale;
            this.mLeftUp_ptCanvas.X -= (int) (offset.Width - width);
            this.mLeftUp_ptCanvas.Y -= (int) (offset.Height - height);
            offset.Width = width;
            offset.Height = height;
            // The scale stays at most 3; a step that would pass it is undone.
            if ((this.mLeftUp_nScale += this.scaleStep) > 3f)
            {
                this.mLeftUp_nScale -= this.scaleStep;
            }
            this.mLeftUp_ptCanvas.X += (int) ((offset.Width * this.mLeftUp_nScale) - offset.Width);
            this.mLeftUp_ptCanvas.Y += (int) ((offset.Height * this.mLeftUp_nScale) - offset.Height);
            this.pictureBoxLeftUp.Invalidate();
        }

        private void NarrowPictureBoxRightUp()
        {
            SizeF offset = (Size) this.mRightUp_ptCanvas - new System.Drawing.Size(this.pictureBoxRightUp.Width / 2, this.pictureBoxRightUp.Height / 2);
            float width = offset.Width / this.mRightUp_nScale;
            float height = offset.Height / this.mRightUp_nScale;
            this.mRightUp_ptCanvas.X -= (int) (offset.Width - width);
            this.mRightUp_ptCanvas.Y -= (int) (offset.Height - height);
            offset.Width = width;
            offset.Height = height;
            if ((this.mRightUp_nScale -= this.scaleStep) < 0.001f)
            {
                this.mRightUp_nScale += this.scaleStep;
            }
            this.mRightUp_ptCanvas.X += (int) ((offset.Width * this.mRightUp_nScale) - offset.Width);
            this.mRightUp_ptCanvas.Y += (int) ((offset.Height * this.mRightUp_nScale) - offset.Height);
            this.pictureBoxRightUp.Invalidate();
        }

        private void EnlargePictureBoxRightUp()
        {
            SizeF offset = (Size) this.mRightUp_ptCanvas - new System.Drawing.Size(this.pictureBoxRightUp.Width / 2, this.pictureBoxRightUp.Height / 2);
            float width = offset.Width / this.mRightUp_nScale;
            float height = offset.Height / this.mRightUp_nScale;
            this.mRightUp_ptCanvas.X -= (int) (offset.Width - width);
            this.mRightUp_ptCanvas.Y -= (int) (offset.Height - height);
            offset.Width = width;
            offset.Height = height;
            if ((this.mRightUp_nScale += this.scaleStep) > 3f)
            {
                this.mRightUp_nScale -= this.scaleStep;
            }
            this.mRightUp_ptCanvas.X += (int) ((offset.Width * this.mRightUp_nScale) - offset.Width);
            this.mRightUp_ptCanvas.Y += (int) ((offset.Height * this.mRightUp_nScale) - offset.Height);
            this.pictureBoxRightUp.Invalidate();
        }

        private void NarrowPictureBoxLeftDown()
        {
            SizeF offset = (Size) this.mLeftDown_ptCanvas - new System.Drawing.Size(this.pictureBoxLeftDown.Width / 2, this.pictureBoxLeftDown.Height / 2);
            float width = offset.Width / this.mLeftDown_nScale;
            float height = offset.Height / this.mLeftDown_nScale;
            this.mLeftDown_ptCanvas.X -= (int) (offset.Width - width);
            this.mLeftDown_ptCanvas.Y -= (int) (offset.Height - height);
            offset.Width = width;
            offset.Height = height;
            if ((this.mLeftDown_nScale -= this.scaleStep) < 0.001f)
            {
                this.mLeftDown_nScale += this.scaleStep;
            }
            this.mLeftDown_ptCanvas.X += (int) ((offset.Width * this.mLeftDown_nScale) - offset.Width);
            this.mLeftDown_ptCanvas.Y += (int) ((offset.Height * this.mLeftDown_nScale) - offset.Height);
            this.pictureBoxLeftDown.Invalidate();
        }

        private void EnlargePictureBoxLeftDown()
        {
            SizeF offset = (Size) this.mLeftDown_ptCanvas - new System.Drawing.Size(this.pictureBoxLeftDown.Width / 2, this.pictureBoxLeftDown.Height / 2);
            float width = offset.Width / this.mLeftDown_nScale;
            float height = offset.Height / this.mLeftDown_nScale;
            this.mLeftDown_ptCanvas.X -= (int) (offset.Width - width);
            this.mLeftDown_ptCanvas.Y -= (int) (offset.Height - height);
            offset.Width = width;
            offset.Height = height;
            if ((this.mLeftDown_nScale += this.scaleStep) > 3f)
            {
                this.mLeftDown_nScale -= this.scaleStep;
            }
            this.mLeftDown_ptCanvas.X += (int) ((offset.Width * this.mLeftDown_nScale) - offset.Width);
            this.mLeftDown_ptCanvas.Y += (int) ((offset.Height * this.mLeftDown_nScale) - offset.Height);
            this.pictureBoxLeftDown.Invalidate();
        }

        private void NarrowPictureBoxRightDown()
        {
            SizeF offset = (Size) this.mRightDown_ptCanvas - new System.Drawing.Size(this.pictureBoxRightDown.Width / 2, this.pictureBoxRightDown.Height / 2);
            float width = offset.Width / this.mRightDown_nScale;
            float height = offset.Height / this.mRightDown_nScale;
            this.mRightDown_ptCanvas.X -= (int) (offset.Width - width);
            this.mRightDown_ptCanvas.Y -= (int) (offset.Height - height);
            offset.Width = width;
            offset.Height = height;
            if ((this.mRightDown_nScale -= this.scaleStep) < 0.001f)
            {
                this.mRightDown_nScale += this.scaleStep;
            }
            this.mRightDown_ptCanvas.X += (int) ((offset.Width * this.mRightDown_nScale) - offset.Width);
            this.mRightDown_ptCanvas.Y += (int) ((offset.Height * this.mRightDown_nScale) - offset.Height);
            this.pictureBoxRightDown.Invalidate();
        }

        private void EnlargePictureBoxRightDown()
        {
            SizeF offset = (Size) this.mRightDown_ptCanvas - new System.Drawing.Size(this.pictureBoxRightDown.Width / 2, this.pictureBoxRightDown.Height / 2);
            float width = offset.Width / this.mRightDown_nScale;
            float height = offset.Height / this.mRightDown_nScale;
            this.mRightDown_ptCanvas.X -= (int) (offset.Width - width);
            this.mRightDown_ptCanvas.Y -= (int) (offset.Height - height);
            offset.Width = width;
            offset.Height = height;
            if ((this.mRightDown_nScale += this.scaleStep) > 3f)
            {
                this.mRightDown_nScale -= this.scaleStep;
            }
            this.mRightDown_ptCanvas.X += (int) ((offset.Width * this.mRightDown_nScale) - offset.Width);
            this.mRightDown_ptCanvas.Y += (int) ((offset.Height * this.mRightDown_nScale) - offset.Height);
            this.pictureBoxRightDown.Invalidate();
        }

        /// <summary>
        /// Sends the zoom-out to the frame clicked last; the enlarge handler below does the same
        /// for zoom-in.
        /// </summary>
        private void NarrowButton_Click(object sender, EventArgs e)
        {
            switch (this.pictureBoxClick)
            {
                case ClickedStatus.ClickOne:
                    this.NarrowPictureBoxLeftUp();
                    break;

                case ClickedStatus.ClickTwo:
                    this.NarrowPictureBoxRightUp();
                    break;

                case ClickedStatus.ClickThree:
                    this.NarrowPictureBoxLeftDown();
                    break;

                case ClickedStatus.ClickFour:
                    this.NarrowPictureBoxRightDown();
                    break;
            }
        }

        private void EnlargeButton_Click(object sender, EventArgs e)
        {
            switch (this.pictureBoxClick)
            {
                case ClickedStatus.ClickOne:
                    this.EnlargePictureBoxLeftUp();
                    break;

                case ClickedStatus.ClickTwo:
                    this.EnlargePictureBoxRightUp();
                    break;

                case ClickedStatus.ClickThree:
                    this.EnlargePictureBoxLeftDown();
                    break;

                case ClickedStatus.ClickFour:
                    this.EnlargePictureBoxRightDown();
                    break;
            }
        }

        /// <summary>
        /// Clicking a frame only selects it. List clicks, arrows, zoom and turns then act on that
        /// frame.
        /// </summary>
        private void pictureBoxLeftUp_Click(object sender, EventArgs e)
        {
            this.pictureBoxClick = ClickedStatus.ClickOne;
        }

        private void pictureBoxLeftDown_Click(object sender, EventArgs e)
        {
            this.pictureBoxClick = ClickedStatus.ClickThree;
        }

        private void pictureBoxRightUp_Click(object sender, EventArgs e)
        {
            this.pictureBoxClick = ClickedStatus.ClickTwo;
        }

        private void pictureBoxRightDown_Click(object sender, EventArgs e)
        {
            this.pictureBoxClick = ClickedStatus.ClickFour;
        }

        /// <summary>
        /// A left press records where the drag started and the canvas offset at that moment. The
        /// move handler measures from these, so truncation does not build up over a long drag. The
        /// frame takes focus on any button.
        /// </summary>
        private void pictureBoxLeftUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.mLeftUp_ptMouseDown = e.Location;
                this.mLeftUp_ptCanvasBuf = this.mLeftUp_ptCanvas;
                this.Cursor = Cursors.SizeAll;
            }
            this.pictureBoxLeftUp.Focus();
        }

        /// <summary>
        /// While the left button is held, the canvas is the start offset plus the total cursor
        /// movement. Example: a press at (100,100) with canvas (-21,0), then a move to (130,90),
        /// gives canvas (9,-10). Without the left button, the cursor returns to the default arrow.
        /// </summary>
        private void pictureBoxLeftUp_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.mLeftUp_ptCanvas = this.mLeftUp_ptCanvasBuf + ((Size) e.Location - (Size) this.mLeftUp_ptMouseDown);
                this.pictureBoxLeftUp.Invalidate();
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Zooms around the cursor rather than the frame centre: offset is the canvas origin
        /// relative to the cursor, so the photo point under the cursor stays put. A positive Delta
        /// zooms in and any other zooms out. Each event is one scaleStep whatever the size of
        /// Delta, within the same 0.001 to 3 range as the buttons.
        /// </summary>
        private void pictureBoxLeftUp_MouseWheel(object sender, MouseEventArgs e)
        {
            SizeF offset = (Size) (this.mLeftUp_ptCanvas - (Size) e.Location);
            // offset is rescaled to bitmap units here. The add-back after the scale change multiplies
            // it by the new scale.
            float width = offset.Width / this.mLeftUp_nScale;
            float height = offset.Height / this.mLeftUp_nScale;
            this.mLeftUp_ptCanvas.X -= (int) (offset.Width - width);
            this.mLeftUp_ptCanvas.Y -= (int) (offset.Height - height);
            offset.Width = width;
            offset.Height = height;
            if (e.Delta > 0)
            {
                if ((this.mLeftUp_nScale += this.scaleStep) > 3f)
                {
                    this.mLeftUp_nScale -= this.scaleStep;
                }
            }
            else if ((this.mLeftUp_nScale -= this.scaleStep) < 0.001f)
            {
                this.mLeftUp_nScale += this.scaleStep;
            }
            this.mLeftUp_ptCanvas.X += (int) ((offset.Width * this.mLeftUp_nScale) - offset.Width);
            this.mLeftUp_ptCanvas.Y += (int) ((offset.Height * this.mLeftUp_nScale) - offset.Height);
            this.pictureBoxLeftUp.Invalidate();
        }

        /// <summary>
        /// Maps bitmap pixel p to frame point ptCanvas + (ptBmp + p) * nScale; Composite inverts
        /// this with ptBmp at (0,0) to find the visible crop. Example: canvas (-21,0) and scale
        /// 0.2767 put bitmap pixel (800,600) at about (200,166), the centre of a 400x332 frame.
        /// </summary>
        private void pictureBoxLeftUp_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.TranslateTransform(this.mLeftUp_ptCanvas.X, this.mLeftUp_ptCanvas.Y);
            graphics.ScaleTransform(this.mLeftUp_nScale, this.mLeftUp_nScale);
            graphics.DrawImage(this.mLeftUp_bmp, (float) this.mLeftUp_ptBmp.X, (float) this.mLeftUp_ptBmp.Y, this.mLeftUp_bmp.Width, this.mLeftUp_bmp.Height);
            graphics.ResetTransform();
        }

        private void pictureBoxLeftDown_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.mLeftDown_ptMouseDown = e.Location;
                this.mLeftDown_ptCanvasBuf = this.mLeftDown_ptCanvas;
                this.Cursor = Cursors.SizeAll;
            }
            this.pictureBoxLeftDown.Focus();
        }

        private void pictureBoxLeftDown_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.mLeftDown_ptCanvas = this.mLeftDown_ptCanvasBuf + ((Size) e.Location - (Size) this.mLeftDown_ptMouseDown);
                this.pictureBoxLeftDown.Invalidate();
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void pictureBoxLeftDown_MouseWheel(object sender, MouseEventArgs e)
        {
            SizeF offset = (Size) (this.mLeftDown_ptCanvas - (Size) e.Location);
            float width = offset.Width / this.mLeftDown_nScale;
            float height = offset.Height / this.mLeftDown_nScale;
            this.mLeftDown_ptCanvas.X -= (int) (offset.Width - width);
            this.mLeftDown_ptCanvas.Y -= (int) (offset.Height - height);
            offset.Width = width;
            offset.Height = height;
            if (e.Delta > 0)
            {
                if ((this.mLeftDown_nScale += this.scaleStep) > 3f)
                {
                    this.mLeftDown_nScale -= this.scaleStep;
                }
            }
            else if ((this.mLeftDown_nScale -= this.scaleStep) < 0.001f)
            {
                this.mLeftDown_nScale += this.scaleStep;
            }
            this.mLeftDown_ptCanvas.X += (int) ((offset.Width * this.mLeftDown_nScale) - offset.Width);
            this.mLeftDown_ptCanvas.Y += (int) ((offset.Height * this.mLeftDown_nScale) - offset.Height);
            this.pictureBoxLeftDown.Invalidate();
        }

        private void pictureBoxLeftDown_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.TranslateTransform(this.mLeftDown_ptCanvas.X, this.mLeftDown_ptCanvas.Y);
            graphics.ScaleTransform(this.mLeftDown_nScale, this.mLeftDown_nScale);
            graphics.DrawImage(this.mLeftDown_bmp, (float) this.mLeftDown_ptBmp.X, (float) this.mLeftDown_ptBmp.Y, this.mLeftDown_bmp.Width, this.mLeftDown_bmp.Height);
            graphics.ResetTransform();
        }

        private void pictureBoxRightUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.mRightUp_ptMouseDown = e.Location;
                this.mRightUp_ptCanvasBuf = this.mRightUp_ptCanvas;
                this.Cursor = Cursors.SizeAll;
            }
            this.pictureBoxRightUp.Focus();
        }

        private void pictureBoxRightUp_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.mRightUp_ptCanvas = this.mRightUp_ptCanvasBuf + ((Size) e.Location - (Size) this.mRightUp_ptMouseDown);
                this.pictureBoxRightUp.Invalidate();
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void pictureBoxRightUp_MouseWheel(object sender, MouseEventArgs e)
        {
            SizeF offset = (Size) (this.mRightUp_ptCanvas - (Size) e.Location);
            float width = offset.Width / this.mRightUp_nScale;
            float height = offset.Height / this.mRightUp_nScale;
            this.mRightUp_ptCanvas.X -= (int) (offset.Width - width);
            this.mRightUp_ptCanvas.Y -= (int) (offset.Height - height);
            offset.Width = width;
            offset.Height = height;
            if (e.Delta > 0)
            {
                if ((this.mRightUp_nScale += this.scaleStep) > 3f)
                {
                    this.mRightUp_nScale -= this.scaleStep;
                }
            }
            else if ((this.mRightUp_nScale -= this.scaleStep) < 0.001f)
            {
                this.mRightUp_nScale += this.scaleStep;
            }
            this.mRightUp_ptCanvas.X += (int) ((offset.Width * this.mRightUp_nScale) - offset.Width);
            this.mRightUp_ptCanvas.Y += (int) ((offset.Height * this.mRightUp_nScale) - offset.Height);
            this.pictureBoxRightUp.Invalidate();
        }

        private void pictureBoxRightUp_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.TranslateTransform(this.mRightUp_ptCanvas.X, this.mRightUp_ptCanvas.Y);
            graphics.ScaleTransform(this.mRightUp_nScale, this.mRightUp_nScale);
            graphics.DrawImage(this.mRightUp_bmp, (float) this.mRightUp_ptBmp.X, (float) this.mRightUp_ptBmp.Y, this.mRightUp_bmp.Width, this.mRightUp_bmp.Height);
            graphics.ResetTransform();
        }

        private void pictureBoxRightDown_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.mRightDown_ptMouseDown = e.Location;
                this.mRightDown_ptCanvasBuf = this.mRightDown_ptCanvas;
                this.Cursor = Cursors.SizeAll;
            }
            this.pictureBoxRightDown.Focus();
        }

        private void pictureBoxRightDown_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.mRightDown_ptCanvas = this.mRightDown_ptCanvasBuf + ((Size) e.Location - (Size) this.mRightDown_ptMouseDown);
                this.pictureBoxRightDown.Invalidate();
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void pictureBoxRightDown_MouseWheel(object sender, MouseEventArgs e)
        {
            SizeF offset = (Size) (this.mRightDown_ptCanvas - (Size) e.Location);
            float width = offset.Width / this.mRightDown_nScale;
            float height = offset.Height / this.mRightDown_nScale;
            this.mRightDown_ptCanvas.X -= (int) (offset.Width - width);
            this.mRightDown_ptCanvas.Y -= (int) (offset.Height - height);
            offset.Width = width;
            offset.Height = height;
            if (e.Delta > 0)
            {
                if ((this.mRightDown_nScale += this.scaleStep) > 3f)
                {
                    this.mRightDown_nScale -= this.scaleStep;
                }
            }
            else if ((this.mRightDown_nScale -= this.scaleStep) < 0.001f)
            {
                this.mRightDown_nScale += this.scaleStep;
            }
            this.mRightDown_ptCanvas.X += (int) ((offset.Width * this.mRightDown_nScale) - offset.Width);
            this.mRightDown_ptCanvas.Y += (int) ((offset.Height * this.mRightDown_nScale) - offset.Height);
            this.pictureBoxRightDown.Invalidate();
        }

        private void pictureBoxRightDown_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.TranslateTransform(this.mRightDown_ptCanvas.X, this.mRightDown_ptCanvas.Y);
            graphics.ScaleTransform(this.mRightDown_nScale, this.mRightDown_nScale);
            graphics.DrawImage(this.mRightDown_bmp, (float) this.mRightDown_ptBmp.X, (float) this.mRightDown_ptBmp.Y, this.mRightDown_bmp.Width, this.mRightDown_bmp.Height);
            graphics.ResetTransform();
        }

        /// <summary>
        /// Initializes the postion.
        /// </summary>
        public void InitPostion()
        {
            // Puts every frame's photo back at the frame origin with the configured initial scale,
            // leaving the bitmaps as they are. resetPictureBox calls this after installing blank
            // bitmaps.
            this.mLeftUp_ptCanvas = new Point(0, 0);
            this.mLeftUp_ptBmp = new Point(0, 0);
            this.mLeftDown_ptCanvas = new Point(0, 0);
            this.mLeftDown_ptBmp = new Point(0, 0);
            this.mRightUp_ptCanvas = new Point(0, 0);
            this.mRightUp_ptBmp = new Point(0, 0);
            this.mRightDown_ptCanvas = new Point(0, 0);
            this.mRightDown_ptBmp = new Point(0, 0);
            this.mLeftUp_nScale = this.scalef;
            this.mRightUp_nScale = this.scalef;
            this.mLeftDown_nScale = this.scalef;
            this.mRightDown_nScale = this.scalef;
        }

        /// <summary>
        /// Turns the selected frame's bitmap a quarter left, in place. Canvas offset and scale are
        /// kept, so the turned photo is drawn from the same top-left corner with width and height
        /// swapped.
        /// </summary>
        private void TurnLeftButton_Click(object sender, EventArgs e)
        {
            switch (this.pictureBoxClick)
            {
                case ClickedStatus.ClickOne:
                    this.mLeftUp_bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    this.pictureBoxLeftUp.Invalidate();
                    break;

                case ClickedStatus.ClickTwo:
                    this.mRightUp_bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    this.pictureBoxRightUp.Invalidate();
                    break;

                case ClickedStatus.ClickThree:
                    this.mLeftDown_bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    this.pictureBoxLeftDown.Invalidate();
                    break;

                case ClickedStatus.ClickFour:
                    this.mRightDown_bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    this.pictureBoxRightDown.Invalidate();
                    break;
            }
        }

        /// <summary>
        /// Turns a quarter right; this is the same turn ListView1_Click gives portrait photos.
        /// </summary>
        private void turnRightButton_Click(object sender, EventArgs e)
        {
            switch (this.pictureBoxClick)
            {
                case ClickedStatus.ClickOne:
                    this.mLeftUp_bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    this.pictureBoxLeftUp.Invalidate();
                    break;

                case ClickedStatus.ClickTwo:
                    this.mRightUp_bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    this.pictureBoxRightUp.Invalidate();
                    break;

                case ClickedStatus.ClickThree:
                    this.mLeftDown_bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    this.pictureBoxLeftDown.Invalidate();
                    break;

                case ClickedStatus.ClickFour:
                    this.mRightDown_bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    this.pictureBoxRightDown.Invalidate();
                    break;
            }
        }

        /// <summary>
        /// Checking enables preview and builds the background thumbnail from the selected size's
        /// template. Unchecking also unchecks preview, whose handler then removes the background
        /// and hides the overlay.
        /// </summary>
        private void addTemplateCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.addTemplateCheckBox.CheckState == CheckState.Checked)
            {
                this.previewCheckBox.Enabled = true;
                this.AddTempFlag = true;
                this.backGroundImage = this.MakeThumbnail(this.strDirectory + this.tempPath.BackGround, this.PhotoPanel.Width, this.PhotoPanel.Height, "HW");
            }
            else
            {
                this.previewCheckBox.Enabled = false;
                this.previewCheckBox.CheckState = CheckState.Unchecked;
                this.AddTempFlag = false;
            }
        }

        /// <summary>
        /// Shows the print as it would look. The background goes behind the frames, the panel with
        /// its frames is captured to a bitmap, and forePanel, lying over PhotoPanel, shows that
        /// capture with the foreground template stretched on top. The background is set before the
        /// capture so that the capture includes it.
        /// </summary>
        private void previewCheckBox_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.previewCheckBox.CheckState == CheckState.Checked)
            {
                this.PhotoPanel.BackgroundImage = this.backGroundImage;
                Bitmap bmp = new Bitmap(this.PhotoPanel.Width, this.PhotoPanel.Height);
                this.PhotoPanel.DrawToBitmap(bmp, new Rectangle(0, 0, this.PhotoPanel.Width, this.PhotoPanel.Height));
                // The snapshot and overlay of the last preview are let go.
                this.foregroundPictureBox.Image?.Dispose();
                this.forePanel.BackgroundImage?.Dispose();
                // The foreground is stretched to the panel size, and the picture box stretches it
                // again to fill forePanel.
                this.foregroundPictureBox.Image = this.MakeThumbnail(this.strDirectory + this.tempPath.ForeGround, this.PhotoPanel.Width, this.PhotoPanel.Height, "HW");
                this.forePanel.BackgroundImage = bmp;
                this.forePanel.Show();
            }
            else
            {
                // Unchecking removes the background and hides the overlay, which shows the live
                // frames again.
                this.PhotoPanel.BackgroundImage = null;
                this.forePanel.Hide();
            }
        }

        private void ImageScale_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters: the configuration fills scalef, the size list and the layouts
                // that the next three calls use. Any failure, such as a missing or malformed
                // postionConfig.xml, is logged and the remaining steps are skipped.
                this.ReadXMLConfig();
                this.initScale();
                this.SetSizeTypeCombox();
                this.sizeComBox_Set();
            }
            catch(Exception ex)
            {
                LorleMex.Logger.Log.Error("ImageScale_Load", ex);
            }
        }

        /// <summary>
        /// Places PhotoPanel, the overlay and the four frames from layout units, shrunk to 3/4 in
        /// the compact layout. Example: a frame 400x332 at (22,18) becomes 300x249 at (16,13) when
        /// compact.
        /// </summary>
        public void setPictureBox(ProductKey postionPhoto, System.Drawing.Size panelSize)
        {
            // numerator and denominator are 3 and 4 in the compact layout, otherwise 1 and 1.
            // Multiplying before dividing keeps integer precision.
            int numerator = this.screenFlag ? 3 : 1;
            int denominator = this.screenFlag ? 4 : 1;
            this.PhotoPanel.Size = new System.Drawing.Size(panelSize.Width * numerator / denominator, panelSize.Height * numerator / denominator);
            this.forePanel.Size = this.PhotoPanel.Size;
            this.foregroundPictureBox.Size = this.PhotoPanel.Size;
            this.pictureBoxLeftUp.Size = new System.Drawing.Size(postionPhoto.leftUpPro.width * numerator / denominator, postionPhoto.leftUpPro.height * numerator / denominator);
            this.pictureBoxLeftUp.Location = new Point(postionPhoto.leftUpPro.x * numerator / denominator, postionPhoto.leftUpPro.y * numerator / denominator);
            this.pictureBoxLeftDown.Size = new System.Drawing.Size(postionPhoto.leftDownPro.width * numerator / denominator, postionPhoto.leftDownPro.height * numerator / denominator);
            this.pictureBoxLeftDown.Location = new Point(postionPhoto.leftDownPro.x * numerator / denominator, postionPhoto.leftDownPro.y * numerator / denominator);
            this.pictureBoxRightUp.Size = new System.Drawing.Size(postionPhoto.rightUpPro.width * numerator / denominator, postionPhoto.rightUpPro.height * numerator / denominator);
            this.pictureBoxRightUp.Location = new Point(postionPhoto.rightUpPro.x * numerator / denominator, postionPhoto.rightUpPro.y * numerator / denominator);
            this.pictureBoxRightDown.Size = new System.Drawing.Size(postionPhoto.rightDownPro.width * numerator / denominator, postionPhoto.rightDownPro.height * numerator / denominator);
            this.pictureBoxRightDown.Location = new Point(postionPhoto.rightDownPro.x * numerator / denominator, postionPhoto.rightDownPro.y * numerator / denominator);
        }

        private void ReadXMLConfig()
        {
            // Reads postionConfig.xml from the working directory. It expects Scale/InitScale and
            // Path/PhotoPath. Each size type is a SizeAndPostion element with an id attribute,
            // ProductType, ImageSize with width and height, and Templete with ForeGround and
            // BackGround. Its Postion elements each have an id plus x, y, width and height. A
            // missing element throws when its first match is read.
            XmlDocument document = new XmlDocument();
            // With no resolver set, external DTDs and entities are not fetched while the file
            // loads.
            document.XmlResolver = null;
            document.Load("postionConfig.xml");
            XmlElement root = document.DocumentElement;
            string initScale = ((XmlElement)root.GetElementsByTagName("Scale")[0]).GetElementsByTagName("InitScale")[0].InnerText;
            // Convert.ToSingle uses the current culture, so the decimal separator in InitScale has
            // to match it.
            this.scalef = Convert.ToSingle(initScale);
            this.PhotoPath = ((XmlElement)root.GetElementsByTagName("Path")[0]).GetElementsByTagName("PhotoPath")[0].InnerText;
            foreach (XmlNode node in root.GetElementsByTagName("SizeAndPostion"))
            {
                XmlElement element = (XmlElement)node;
                // A repeated id makes the dictionary Add calls throw, after the id has already
                // gone into ProductSizeList.
                string sizeType = element.GetAttribute("id");
                this.ProductSizeList.Add(sizeType);
                string productType = element.GetElementsByTagName("ProductType")[0].InnerText;
                XmlElement imageSize = (XmlElement)element.GetElementsByTagName("ImageSize")[0];
                AllPostion postion = new AllPostion {
                    sizeType = sizeType,
                    productType = productType,
                    ImageSize = new System.Drawing.Size(int.Parse(imageSize.GetElementsByTagName("width")[0].InnerText), int.Parse(imageSize.GetElementsByTagName("height")[0].InnerText))
                };
                XmlElement templete = (XmlElement)element.GetElementsByTagName("Templete")[0];
                this.temDiction.Add(sizeType, new Temp {
                    ForeGround = templete.GetElementsByTagName("ForeGround")[0].InnerText,
                    BackGround = templete.GetElementsByTagName("BackGround")[0].InnerText
                });
                // Each Postion id picks which of the four rectangles to fill. Since PostionKey is
                // a class, writing through key fills the rectangle inside postion. Unknown ids are
                // skipped, and a rectangle with no matching element stays at zero.
                foreach (XmlNode postionNode in element.GetElementsByTagName("Postion"))
                {
                    XmlElement postionElement = (XmlElement)postionNode;
                    PostionKey key;
                    switch (postionElement.GetAttribute("id"))
                    {
                        case LeftUpPostion:
                            key = postion.AllKeyPostionAndSize.leftUpPro;
                            break;

                        case RightUpPostion:
                            key = postion.AllKeyPostionAndSize.rightUpPro;
                            break;

                        case LeftDownPostion:
                            key = postion.AllKeyPostionAndSize.leftDownPro;
                            break;

                        case RightDownPostion:
                            key = postion.AllKeyPostionAndSize.rightDownPro;
                            break;

                        default:
                            continue;
                    }
                    key.x = int.Parse(postionElement.GetElementsByTagName("x")[0].InnerText);
                    key.y = int.Parse(postionElement.GetElementsByTagName("y")[0].InnerText);
                    key.width = int.Parse(postionElement.GetElementsByTagName("width")[0].InnerText);
                    key.height = int.Parse(postionElement.GetElementsByTagName("height")[0].InnerText);
                }
                // The layout size is derived only after ImageSize has been read.
                postion.CalculateContrlSize();
                this.allPostionDicionary.Add(sizeType, postion);
            }
        }

        private void sizeComBox_Set()
        {
            // Selects the first configured size type, then applies its template names, layout and
            // product type and empties the frames. The configuration must hold at least one size
            // type.
            string sizeType = this.ProductSizeList[0];
            this.sizeComboBox.Text = sizeType;
            Temp temp;
            if (this.temDiction.TryGetValue(sizeType, out temp))
            {
                this.tempPath.BackGround = temp.BackGround;
                this.tempPath.ForeGround = temp.ForeGround;
            }
            AllPostion postion;
            if (this.allPostionDicionary.TryGetValue(sizeType, out postion))
            {
                this.SizePhoto6R = postion.ImageSize;
                this.Size6R = postion.WindowContrlSize;
                this.productKey = postion.AllKeyPostionAndSize;
                this.productTextBox.Text = postion.productType;
                this.setPictureBox(postion.AllKeyPostionAndSize, postion.WindowContrlSize);
                this.resetPictureBox();
            }
        }

        private void sizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the chosen size type the same way as sizeComBox_Set, so changing size
            // empties all four frames. A text with no matching entry leaves the current layout and
            // template in place.
            string sizeType = this.sizeComboBox.Text;
            AllPostion postion;
            if (this.allPostionDicionary.TryGetValue(sizeType, out postion))
            {
                this.SizePhoto6R = postion.ImageSize;
                this.Size6R = postion.WindowContrlSize;
                this.productKey = postion.AllKeyPostionAndSize;
                this.productTextBox.Text = postion.productType;
                this.setPictureBox(postion.AllKeyPostionAndSize, postion.WindowContrlSize);
                this.resetPictureBox();
            }
            Temp temp;
            if (this.temDiction.TryGetValue(sizeType, out temp))
            {
                this.tempPath.BackGround = temp.BackGround;
                this.tempPath.ForeGround = temp.ForeGround;
            }
        }

        /// <summary>
        /// A frame rectangle in layout units, the 960-wide coordinates shared by setPictureBox and
        /// Composite.
        /// </summary>
        public class PostionKey
        {
            public int x;
            public int y;
            public int width;
            public int height;
        }

        /// <summary>
        /// One size type read from the configuration.
        /// </summary>
        public class AllPostion
        {
            public ImageScale.ProductKey AllKeyPostionAndSize = new ImageScale.ProductKey();
            /// <summary>
            /// ImageSize is the output size in pixels; CalculateContrlSize fills WindowContrlSize
            /// from it.
            /// </summary>
            public System.Drawing.Size ImageSize = new Size();
            public System.Drawing.Size WindowContrlSize = new Size();
            public string productType;
            public string sizeType;

            public void CalculateContrlSize()
            {
                // The layout is 960 wide with the output's aspect ratio, rounded to whole pixels.
                // Example: an ImageSize of 1800x1200 gives 960 x 640, and 1500x1050 gives 960 x
                // 672.
                float heightCor = 1f*960* ImageSize.Height/ImageSize.Width;
                WindowContrlSize.Height = Convert.ToInt32(heightCor); 
                WindowContrlSize.Width = 960;
            }
        }
        /// <summary>
        /// Template file names, relative to the image folder held in strDirectory.
        /// </summary>
        public class Temp
        {
            public string ForeGround;
            public string BackGround;
        }

        /// <summary>
        /// The four frame rectangles of one size type.
        /// </summary>
        public class ProductKey
        {
            public ImageScale.PostionKey leftUpPro = new ImageScale.PostionKey();
            public ImageScale.PostionKey leftDownPro = new ImageScale.PostionKey();
            public ImageScale.PostionKey rightUpPro = new ImageScale.PostionKey();
            public ImageScale.PostionKey rightDownPro = new ImageScale.PostionKey();
        }

        /// <summary>
        /// Working-area size measured by SetScreenAdaptation.
        /// </summary>
        public struct ScreenSize
        {
            public int width;
            public int height;
        }

        /// <summary>
        /// The frame the operator last clicked: LeftUp, RightUp, LeftDown and RightDown in turn.
        /// </summary>
        public enum ClickedStatus
        {
            ClickOne,
            ClickTwo,
            ClickThree,
            ClickFour
        }
    }
}
