/*
 * Draws the on-screen game pad in the space around the game view and turns touches on it into
 * canvas key events. Load fills the shared image table once. Each Draw call then picks one of
 * three layouts from mode_ and draws the background pieces. It places every key through AddTouch,
 * which both draws the key and registers its touch rectangle. OnTouchEvent later receives touches
 * on those rectangles and calls KeyDown, KeyUp or KeyClick with each key's value, toggles debug
 * state, or switches the pad mode. TEXTURES and COMPONENTS are parallel lookup tables, indexed by
 * the TEX_ and ID_ constants.
 */
using System;
using java.util;
using java.lang;
using main;
using form;
using kairo.common.cfg;
using kairo.unity.ad;
using kairo.unity.surface;
using kairo.unity.ui;
using kairo.unity.form;
using kairo.unity.util;

namespace surface
{
    /// <summary>
    /// ゲームパッド画面
    /// </summary>
    public partial class GamePad : SurfaceBase
    {
        // インスタンス管理
        static GamePad          instance_;
        // アプリケーション
        IApplication app_;
        // 画面
        Canvas       canvas_;
        // タッチ演出管理
        TouchEffectManager effMan_;

        // 画像
        static Image[]    images_;
        // 画像ファイル名
        static readonly string[]   FILENAMES = { "keypad01.png", "keypad02.png", "battery.png" };
        /// <summary>
        /// Reference widths that the TEXTURES coordinates were laid out against, one per entry in
        /// FILENAMES. A real image width divided by its entry gives the factor that scales u, v, w
        /// and h. The array is readonly, but its elements can still change, and Load rewrites the
        /// first two.
        /// </summary>
        static readonly int[]      IMAGE_WIDTH = { 512, 512, 128 };

        /// <summary>
        /// Row indexes into TEXTURES, so each constant must equal its row's position. The digit and
        /// battery drawing relies on these rows staying contiguous and in order, since it computes
        /// TEX_0 + digit and TEX_BATTERY0 + level.
        /// </summary>
        internal const int
            TEX_BG_SHOW        = 0,
            TEX_BG_HIDE1       = 1,
            TEX_BG_HIDE2_TOP   = 2,
            TEX_BG_HIDE2_BOTTOM= 3,
            TEX_BUTTON         = 4,
            TEX_BUTTON_L       = 5,
            TEX_BUTTON_H       = 6,
            TEX_SBUTTON        = 7,
            TEX_SBUTTON_L      = 8,
            TEX_SBUTTON_H      = 9,
            TEX_UP_L           = 10,
            TEX_DOWN_L         = 11,
            TEX_LEFT_L         = 12,
            TEX_RIGHT_L        = 13,
            TEX_SELECT_L       = 14,
            TEX_BRIRILIN1         = 15,
            TEX_BRIRILIN2         = 16,
            TEX_COPYLIGHT      = 17,
            TEX_COPYLIGHT_EN   = 18,
            TEX_PAD_ON         = 19,
            TEX_PAD_OFF        = 20,
            TEX_SOFT1_FRAME    = 21,
            TEX_SOFT2_FRAME    = 22,
            TEX_AM             = 23,
            TEX_PM             = 24,
            TEX_0              = 25,
            TEX_1              = 26,
            TEX_2              = 27,
            TEX_3              = 28,
            TEX_4              = 29,
            TEX_5              = 30,
            TEX_6              = 31,
            TEX_7              = 32,
            TEX_8              = 33,
            TEX_9              = 34,
            TEX_COLON          = 35,
            TEX_BATTERY0       = 36,
            TEX_BATTERY1       = 37,
            TEX_BATTERY2       = 38,
            TEX_BATTERY3       = 39,
            TEX_BATTERY4       = 40,
            TEX_BATTERY5       = 41,
            TEX_BATTERY6       = 42,
            TEX_BATTERY7       = 43,
            TEX_BATTERY8       = 44,
            TEX_BATTERY9       = 45,
            TEX_BATTERY10      = 46,
            TEX_BATTERY11      = 47,
            TEX_BATTERY12      = 48,
            TEX_BATTERY13      = 49,
            TEX_BATTERY_CHARGE = 50;

        // テクスチャ
        static readonly int[][]    TEXTURES = {
            new int[] { 0,  0, 0, 0,   0, 320, 160 },
            new int[] { 1,  0, 0, 0,   0, 320, 65  },
            new int[] { 1,  0, 0, 0,  67, 320,  50 },
            new int[] { 1,  0, 0, 0, 118, 320, 90  },
            new int[] { 0,  0, 0, 1, 161,  73,  37 },
            new int[] { 0, -5,-7,75, 161,  81,  47 },
            new int[] { 0, -1, 1,237, 161,  73,  34 },
            new int[] { 0,  0, 0, 0, 198, Config.DEBUG ? 41 : 75, 20  },
            new int[] { 0, -2,-2,320, 230, Config.DEBUG ? 41 : 82, 22 },
            new int[] { 0,  2, 0,237, 196, Config.DEBUG ? 37 : 73, 17 },

            new int[] { 0,  0, 0,322,   1, 109,  57 },
            new int[] { 0,  0, 0,322,  59, 109,  57 },
            new int[] { 0,  0, 0,322, 117,  56, 109 },
            new int[] { 0,  0, 0,379, 117,  56, 109 },
            new int[] { 0,  0, 0,157, 161,  78,  78 },

            new int[] { 0,  0, 0,432,  13,  21,  19 },
            new int[] { 0,  0, 0,454,  13,  20,  19 },
            new int[] { 0,  0, 0,432,   0,  52,  12 },
            new int[] { 0,  0, 0,432,  53,  52,  12 },
            new int[] { 0,  0, 0,432,  65,  20,  12 },
            new int[] { 0,  0, 0,453,  65,  22,  12 },

            new int[] { 1, -1, 0,320,   0,  85,  46 },
            new int[] { 1,  1, 0,320,  46,  85,  46 },

            // ヘッダ：1文字8*10
            new int[] { 2,  0, 0,106,   1,  10,   5 },
            new int[] { 2,  0, 0,106,   7,  10,   5 },

            new int[] { 2,  0, 0,  2,   1,   8,  10 },
            new int[] { 2,  0, 0, 12,   1,   8,  10 },
            new int[] { 2,  0, 0, 22,   1,   8,  10 },
            new int[] { 2,  0, 0, 32,   1,   8,  10 },
            new int[] { 2,  0, 0, 42,   1,   8,  10 },
            new int[] { 2,  0, 0, 52,   1,   8,  10 },

            new int[] { 2,  0, 0, 62,   1,   8,  10 },
            new int[] { 2,  0, 0, 72,   1,   8,  10 },
            new int[] { 2,  0, 0, 82,   1,   8,  10 },
            new int[] { 2,  0, 0, 92,   1,   8,  10 },
            new int[] { 2,  0, 0,102,   1,   3,  10 },

            new int[] { 2,  0, 0,  0,  15,  21,  11 },
            new int[] { 2,  0, 0, 21,  15,  21,  11 },
            new int[] { 2,  0, 0, 42,  15,  21,  11 },
            new int[] { 2,  0, 0, 63,  15,  21,  11 },
            new int[] { 2,  0, 0, 84,  15,  21,  11 },
            new int[] { 2,  0, 0,  0,  27,  21,  11 },
            new int[] { 2,  0, 0, 21,  27,  21,  11 },
            new int[] { 2,  0, 0, 42,  27,  21,  11 },
            new int[] { 2,  0, 0, 63,  27,  21,  11 },
            new int[] { 2,  0, 0, 84,  27,  21,  11 },
            new int[] { 2,  0, 0,  0,  39,  21,  11 },
            new int[] { 2,  0, 0, 21,  39,  21,  11 },
            new int[] { 2,  0, 0, 42,  39,  21,  11 },
            new int[] { 2,  0, 0, 63,  39,  21,  11 },
            new int[] { 2,  0, 0, 84,  39,  21,  11 },
        };

        /// <summary>
        /// Column indexes of a TEXTURES row: the source image index into images_, the x and y
        /// offsets added to the target position, then the source rectangle u, v, w, h in
        /// reference-width units. For example, TEX_BUTTON_L takes 81x47 from image 0 at (75,161)
        /// and is drawn shifted by (-5,-7).
        /// </summary>
        internal const int T_IMG = 0, T_X = 1, T_Y = 2, T_U = 3, T_V = 4, T_W = 5, T_H = 6;

        // 各押下領域定義
        internal const int
            ID_SOFT1  = 0,
            ID_SOFT2  = 1,
            ID_SOFT3  = 2,
            ID_SOFT4  = 3,
            ID_SOFTM  = 4,
            ID_WEB    = 5,
            ID_UP     = 6,
            ID_DOWN   = 7,
            ID_LEFT   = 8,
            ID_RIGHT  = 9,
            ID_SELECT = 10,
            ID_DEBUG  = 11,
            ID_SKIP   = 12,
            ID_DIALOG = 13,
            ID_HITTEST= 14,
            ID_SLOW   = 15,
            ID_OPTION = 16,
            ID_LAYOUT = 17,
            ID_PAUSE  = 18,
            ID_CAPTCHA= 19,
            ID_HIDE   = 20,
            ID_PAD_ON = 21,
            ID_PAD_OFF= 22;
        // 各押下領域の定義
        internal static readonly int[][]    COMPONENTS = {
            // 左ソフトキー
            new int[] { 10,-7, 10, 10,  4,  5,  6 },
            // 右ソフトキー
            new int[] { -6, 10, 10, 10,  4,  5,  6 },
            // 左ソフトキーの代わり
            new int[] { 10,-7, 10, 10,  4,  5,  6 },
            // 右ソフトキーの代わり
            new int[] { -6, 10, 10, 10,  4,  5,  6 },
            // 左右ソフトキーの代わり
            new int[] { 10, 10, 10, 10,  4,  5,  6 },
            // サイト（web）
            new int[] { 10,-7, 10, 10,  4,  5,  6 },
            // 方向キー-上
            new int[] { 25, 29,  0, -9, 10, 10, -1 },
            // 方向キー-下
            new int[] { 27, 27, -5, 20, 11, 11, -1 },
            // 方向キー-左
            new int[] { 30, -8, 27, 27, 12, 12, -1 },
            // 方向キー-右
            new int[] { -7, 30, 25, 26, 13, 13, -1 },
            // 決定
            new int[] { -16, -15, -16, -15, 14, 14, -1 },
            // デバッグ用ボタン
            new int[] {  1,  1,  0,  0,  7,  8,  9 },
            new int[] {  1,  1,  0,  0,  7,  8,  9 },
            new int[] {  1,  1,  0,  0,  7,  8,  9 },
            new int[] {  1,  1,  0,  0,  7,  8,  9 },
            new int[] {  1,  1,  0,  0,  7,  8,  9 },
            new int[] {  1,  1,  0,  0,  7,  8,  9 },
            new int[] {  1,  1,  0,  0,  7,  8,  9 },
            new int[] {  1,  1,  0,  0,  7,  8,  9 },
            new int[] {  1,  1,  0,  0,  7,  8,  9 },
            new int[] {  1,  1,  0,  0,  7,  8,  9 },
            // パッド表示
            new int[] { 10, 10, 10, 10,  7,  8,  9 },
            // パッド非表示
            new int[] { 10, 10, 10, 10,  7,  8,  9 },

        };
        /// <summary>
        /// Column indexes of a COMPONENTS row: the left, right, top and bottom margins added around
        /// the pressed texture to form the hit area (negative values shrink it), then the normal,
        /// pressed and disabled texture ids, where -1 means none. ID_SELECT has margins -16 and
        /// -15, so its 78x78 pressed image gives a 47x47 hit area.
        /// </summary>
        internal const int C_L = 0, C_R = 1, C_T = 2, C_B = 3, C_TEX = 4, C_TEX_ON = 5, C_TEX_HIDE = 6;

        // システム用フォント
        Font              font_;
        // 押下領域を表示する
        bool              visibleTouchRange_;
        // web押下開始時刻
        long              webTouchBegin_;
        // デバッグ用ボタンを非表示
        bool              hideDebugButton_;
        // padタッチ開始時刻
        long              padTouchBegin_;
        // デバッグ（オプション）画面のページ番号
        int               optionPage_;
        // デバッグ（オプション）画面のページの最大数
        internal int      optionPageMax_ = 2;
        // 画面配置モード
        int               layoutMode_;
        // ボタンを非表示
        bool              hide_;

        // キー数から画面サイズを求めるために調整したサイズ
        // キーが全て表示されている場合
        public static int SIZE_FULL = 160;
        // キーが２行だけ表示されている場合
        public static int SIZE_PLAIN = 65;
        // キーが２行だけ表示されている場合
        public static int SIZE_PLAIN_MIN = 40;

        // web系ソフトキーの名称
        static readonly string[] WEB_NAMES = { "ｻｲﾄ", "site", "web" };


        // バージョン表示
        public static bool versionVisible_=true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        GamePad()
        {
            app_     = IApplication.GetCurrentApp();
            canvas_  = Canvas.GetInstance();
        this.effMan_ = TouchEffectManager.GetInstance();

            // 以下のように倍率を設定するのは、コードはベース解像度を想定して十分作られているが、
            // 表示解像度に合わせてゲームパッドの画像を作ることを避けるため
            float value = app_.GetScaleRatio(true);
            // Pad scale ratio maps the 320-unit base layout onto 240 units scaled by the app
            // ratio. With an app ratio of 200, x is 480 and the pad ratio becomes 100*480/320 =
            // 150.
            float x = 240f * value / 100.0f;
            float baseY = 320.0f;
            SetScaleRatio(100 * x / baseY);

            // Draw applies this 14-size font at the start of every frame, so labels return to it
            // after any temporary font change.
            font_ = new Font();
            font_.SetSize(14, true);

            // Starts in the two-row layout; the pad on button or a saved mode applied elsewhere
            // can switch to MODE_FULL.
            mode_ = MODE_PLAIN;
        }

        public static void Load(JarInflater jar)
        {
            try{
                // A slot stays null when the archive reports size -1 for its name. Any exception
                // is swallowed, including the one GetWidth throws below when the first image is
                // missing, so images_ can end up only partly filled.
                images_ = new Image[FILENAMES.Length];
                for(int i = 0; i < images_.Length; i++){
                    if(jar.GetSize(FILENAMES[i]) == -1){ continue; }
                    images_[i] = Image.Load(jar.GetData(FILENAMES[i]), (Image.Format)(-1), (Image.Filter)(-1));
                }

                // The first image's width decides whether the reference widths stay at 512. Any
                // width other than 384, 512, 576 or 768 switches images 0 and 1 to 484 and 405,
                // which changes every later scale factor for those two images.
                int imageSize = images_[0].GetWidth();
                if (imageSize != 384 && imageSize != 512 && imageSize != 576 && imageSize != 768) {
                    IMAGE_WIDTH[0] = 484;
                    IMAGE_WIDTH[1] = 405;
                }
            }catch(System.Exception){
            }
        }

        /// <summary>
        /// インスタンスを取得する
        /// </summary>
        public static GamePad GetInstance()
        {
            // Created lazily on first request; every later call returns the same instance.
            if(instance_ == null){
                instance_ = new GamePad();
            }
            return instance_;
        }

        /// <summary>
        /// Layout values for mode_. Draw branches on them each frame and draws no keys for any
        /// other value.
        /// </summary>
        public const int MODE_FULL = 0;
        public const int MODE_PLAIN = 1;
        public const int MODE_OVERLAP = 2;
        int       mode_;
        /// <summary>モード 0:フルキー 1:表示するキーは2行
        /// </summary>
        public int GetMode() {
            return mode_;
        }
        /// <summary>
        /// No validation is done; Draw itself forces MODE_PLAIN while certain forms are current,
        /// overriding whatever was set here.
        /// </summary>
        public void SetMode(int mode) {
            mode_ = mode;
        }

        /// <summary>ゲームサーフェイスなのか判定する
        /// </summary>
        public override bool IsGameSurface()
        {
            return false;
        }

        /// <summary>押下領域を加える
        /// </summary>
        void AddTouch(Graphics g, float x, float y, int id)
        {
            // Shorthand for a key with value 0 that is enabled.
            AddTouch(g, x, y, id, 0, true);
        }
        void AddTouch(Graphics g, float x, float y, int id, int value)
        {
            // Shorthand for an enabled key carrying the given key value.
            AddTouch(g, x, y, id, value, true);
        }
        /// <summary>
        /// Draws one key and registers its touch area in the same pass. x and y are base units
        /// relative to the current graphics origin, and value is the number later passed to the
        /// canvas key calls.
        /// </summary>
        void AddTouch(Graphics g, float x, float y, int id, int value, bool enable)
        {
            int[] component = COMPONENTS[id];
            int[] texture   = TEXTURES[component[C_TEX]];
            int   texId     = component[C_TEX];

            // The origin is folded into x and y and reset to zero so the drawing and the hit
            // rectangle share one absolute position. The finally block restores it even if drawing
            // throws. When g is null nothing is drawn and only the touch area is registered.
            int ox = 0, oy = 0;
            if(g != null){
                ox = g.GetOriginX();
                oy = g.GetOriginY();
                x += ox;
                y += oy;
                g.SetOrigin(0, 0);
            }

            try{
                // 描画
                if(g != null){
                    switch(id){
                    // Direction keys and select have no base image here. They draw only their
                    // pressed overlay, and only while CheckFirstTouch reports them held; when
                    // disabled they draw nothing.
                    case ID_UP:
                    case ID_DOWN:
                    case ID_LEFT:
                    case ID_RIGHT:
                    case ID_SELECT:
                        if(enable){
                            if(CheckFirstTouch(id)){
                                if (component[C_TEX_ON] != -1)
                                    DrawImage(g, x, y, component[C_TEX_ON]);
                            }
                        }
                        break;
                    default:
                        if(enable){
                            // Every other enabled key draws its base texture, then the pressed
                            // overlay while held, then its label or icon on top.
                            DrawImage(g, x, y, texId);
                            if(CheckFirstTouch(id)){
                                if (component[C_TEX_ON] != -1)
                                    DrawImage(g, x, y, component[C_TEX_ON]);
                            }
                            // The label comes from the id. Soft keys read the canvas soft labels
                            // and debug keys use fixed words. Option shows the page as "1 / 2",
                            // and pause shows "play" while paused. ID_SOFTM uses the third label
                            // and falls back to the fourth.
                            string text = null;
                            if(id == ID_SOFT1 || id == ID_WEB){
                                text = canvas_.GetSoftLabelL();
                            }else if(id == ID_SOFT2){
                                text = canvas_.GetSoftLabelR();
                            }else if(id == ID_SOFT3){
                                text = canvas_.GetSoftLabel(2);
                            }else if(id == ID_SOFT4){
                                text = canvas_.GetSoftLabel(3);
                            }else if(id == ID_DEBUG){
                                text = "debug";
                            }else if(id == ID_SKIP){
                                text = "skip";
                            }else if(id == ID_DIALOG){
                                text = "dialog";
                            }else if(id == ID_HITTEST){
                                text = "hittest";
                            }else if(id == ID_SLOW){
                                text = "slow";
                            }else if(id == ID_OPTION){
                                text = (optionPage_ + 1) + " / " + optionPageMax_;
                            }else if(id == ID_LAYOUT){
                                text = "layout";
                            }else if(id == ID_PAUSE){
                                text = form.FormManager.GetInstance().IsPause() ? "play" : "pause";
                            }else if(id == ID_CAPTCHA){
                                text = "captcha";
                            }else if(id == ID_HIDE){
                                text = "hide";
                            }else if(id == ID_SOFTM){
                                text = canvas_.GetSoftLabel(2);
                                if(text == null){ text = canvas_.GetSoftLabel(3);}
                            }
                            // The pad on and off buttons show an icon instead of text. Outside
                            // debug builds the icon sits 17 units further right, where the
                            // small-button texture is 75 wide instead of 41.
                            if(id == ID_PAD_ON){
                                DrawImage(g, x + 10 + (kairo.common.cfg.Config.DEBUG ? 0 : 17), y+4, TEX_PAD_ON);
                            }else if(id == ID_PAD_OFF){
                                DrawImage(g, x + 10 + (kairo.common.cfg.Config.DEBUG ? 0 : 17), y+4, TEX_PAD_OFF);
                            }else if(text != null){
                                // The label centre is the middle of the base texture plus its
                                // offset, minus one, and DrawText gets a 60-wide box starting 30
                                // left of it. For TEX_BUTTON (73x37, no offset) at (5,7), the
                                // centre is (40.5, 24.5).
                                float cx = x + (texture[T_W] + texture[T_X]) / 2f - 1;
                                float cy = y + (texture[T_H] + texture[T_Y]) / 2f - 1;
                                // The web key alternates between two images by clock time, showing
                                // the first during 0-399 ms of each 800 ms. It draws them with
                                // linear filtering on and then restores the previous setting. Its
                                // text then shifts 12 units right.
                                if (id == ID_WEB) {
                                    bool old = this.canvas_.IsLinearFilterEnable();
                                    this.canvas_.SetLinearFilterEnable(true);
                                    DrawImage(
                                        g, cx-27, cy-10,
                                        java.lang.JSystem.CurrentTimeMillis() % 800 < 400 ? TEX_BRIRILIN1 : TEX_BRIRILIN2
                                    );
                                    this.canvas_.SetLinearFilterEnable(old);
                                    cx += 12;
                                }
                                // Small buttons push an 8-size font only for the label and pop it
                                // straight after, so later keys keep the pad font.
                                if (component[C_TEX] == TEX_SBUTTON) {
                                    Font font = g.GetFont(null);
                                    font.SetSize(8, true);
                                    g.PushFont(font);
                                }
                                g.SetColor(0, 0, 0);
                                g.DrawText(Language.TranslateSoftLabel(text), cx-30, cy, 60, 34);
                                if (component[C_TEX] == TEX_SBUTTON) {
                                    g.PopFont();
                                }
                            }
                        }else{
                            // DEBUG用キーは表示しない
                            if(id != ID_SOFT1 && id != ID_SOFT2 && id != ID_SOFT3 && id != ID_SOFT4 && id == ID_SOFTM && id != ID_PAD_ON && id != ID_PAD_OFF && this.mode_ == MODE_FULL){
                                break;
                            }
                            // Disabled keys draw their disabled texture when they have one. The
                            // third, fourth and merged soft keys draw it only when the matching
                            // canvas label exists.
                            bool enabled = component[C_TEX_HIDE] != -1;
                            if(enabled){
                                if(id == ID_SOFT3){
                                    enabled = !(this.canvas_.GetSoftLabel(2) == null);
                                }else if(id == ID_SOFT4){
                                    enabled = !(this.canvas_.GetSoftLabel(3) == null);
                                }else if(id == ID_SOFTM){
                                    enabled = this.canvas_.GetSoftLabel(2) != null || this.canvas_.GetSoftLabel(3) != null;
                                }
                            }
                            if(enabled){
                                DrawImage(g, x, y, component[C_TEX_HIDE]);
                            }
                        }
                        break;
                    }
                }

                // 押下領域を加える
                if(enable && component[C_TEX_ON] != -1){
                    texture   = TEXTURES[component[C_TEX_ON]];
                    int width  = texture[T_W] + component[C_L] + component[C_R] - texture[T_X];
                    int height = texture[T_H] + component[C_T] + component[C_B] - texture[T_Y];
                    float tx = x - component[C_L] + texture[T_X];
                    float ty = y - component[C_T] + texture[T_Y];
                    // Direction keys and dialog, plus skip in full mode, get
                    // TouchOption.Create(1); all other keys get the default option. Outside
                    // overlap mode, flag bit 2 is also set.
                    TouchOption option = null;
                    if(id == ID_UP || id == ID_DOWN || id == ID_LEFT || id == ID_RIGHT || id == ID_DIALOG){
                        option = TouchOption.Create(1);
                    }
                    if(id == ID_SKIP && this.mode_ == MODE_FULL){
                        option = TouchOption.Create(1);
                    }
                    if(option == null){ option = TouchOption.Create();}
                    if(this.mode_ != MODE_OVERLAP){
                        option.Flag(option.flag | 2);
                    }
                    // When the right label equals AppData.softLabels_[2], the right soft key's
                    // area is adjusted. In overlap mode with top form id 4 or 3, it grows 10 units
                    // left and 30 up. With top form id 5, in any mode, its left edge moves 30
                    // units right.
                    string sr = canvas_.GetSoftLabelR();
                    FormBase fb = FormManager.GetInstance().GetTopForm();
                    if (mode_ == MODE_OVERLAP && id == ID_SOFT2 && sr.Equals(AppData.softLabels_[2])) {
                        if (fb.GetId() == 4 || fb.GetId() == 3) {
                            tx -= 10;
                            width += 10;
                            ty -= 30;
                            height += 30;
                        }
                    }
                    if (id == ID_SOFT2 && sr.Equals(AppData.softLabels_[2]) && fb.GetId() == 5) {
                        tx += 30;
                        width -= 30;
                    }
                    // The drawing position is stored on the component so OnTouchEvent can place
                    // the press effect over the drawn key.
                    TouchComponent tc = AddTouchComponent(id, (int)tx, (int)ty, width, height, value, option);
                    if(tc != null){
                        tc.SetPaint((int)(x), (int)(y));
                    }
                }
            }finally{
                if(g != null){
                    g.SetOrigin(ox, oy);
                }
            }
        }

        /// <summary>
        /// 押下事件があった場合(TouchComponentが押下した場合に呼ばれる)
        /// </summary>
        protected override void OnTouchEvent(TouchEvent evt)
        {
            // Handles touches on the registered areas by comparing the numeric event type as
            // given. Type 0 presses keys and starts hold timers, types 6 and 10 release keys, type
            // 5 fires clicks and toggles, and type 13 is checked against timers and key state.
            TouchComponent component = evt.component;
            FormManager fm = FormManager.GetInstance();

            int id   = evt.component.id;
            int type = evt.type;
            switch(id){
            case ID_UP:
            case ID_DOWN:
            case ID_LEFT:
            case ID_RIGHT:
                // Direction keys stay down for as long as the touch lasts. The event value is the
                // one passed to AddTouch by Draw.
                if(type == 0){
                    canvas_.KeyDown(component.value, true);
                }
                if(type == 6 || type == 10){
                    canvas_.KeyUp(component.value);
                }
                break;
            case ID_SKIP:
                // && binds tighter than ||, so the key goes down on type 0. It also goes down on
                // type 13, but only when the canvas reports the key up and CheckFirstTouch still
                // holds for this id.
                if(type == 0 || type == 13 && !this.canvas_.CheckKeyState(component.value) && CheckFirstTouch(id)){
                    canvas_.KeyDown(component.value, true);
                }
                if(type == 6 || type == 10){
                    canvas_.KeyUp(component.value);
                }
                break;
            case ID_DIALOG:
                if(type == 0 || type == 13 && !this.canvas_.CheckKeyState(component.value) && CheckFirstTouch(id)){
                    canvas_.KeyDown(component.value, true);
                }
                if(type == 6 || type == 10){
                    canvas_.KeyUp(component.value);
                }
                break;
            case ID_HITTEST:
                // Toggles the touch-range display flag once per type 5 event; nothing else reads
                // it in this class.
                if(type == 5){
                    visibleTouchRange_ = !visibleTouchRange_;
                }
                break;
            case ID_SLOW:
                if(type == 0 || type == 13 && !this.canvas_.CheckKeyState(component.value) && this.CheckFirstTouch(id)){
                    canvas_.KeyDown(component.value, true);
                }
                if(type == 6 || type == 10){
                    canvas_.KeyUp(component.value);
                }
                break;
            case ID_PAD_ON:
            case ID_PAD_OFF:
                // In debug builds other than PTW, a hold longer than 1000 ms toggles the debug
                // buttons and clears every registered area so the next Draw rebuilds them. Type 0
                // records the start and a later type 13 checks it. The break skips the rest of
                // this case.
                if(kairo.common.cfg.Config.DEBUG && !kairo.common.cfg.Config.PTW){
                    if(type == 0){
                        padTouchBegin_ = java.lang.JSystem.CurrentTimeMillis();
                    }
                    if(type == 13 && padTouchBegin_ > 0 && this.CheckFirstTouch(id)){
                        if(java.lang.JSystem.CurrentTimeMillis() - padTouchBegin_ > 1000){
                            padTouchBegin_ = 0;
                            hideDebugButton_ = !hideDebugButton_;
                            ClearTouchComponent();
                            break;
                        }
                    }
                    if(type == 6){
                        padTouchBegin_ = 0;
                    }
                }
                // Type 5 switches the pad mode: on gives MODE_FULL and off gives MODE_PLAIN. It
                // then asks the game form to refresh its static rendering, stores the mode in
                // APPSAVEI_PADMODE and saves. A failed save is ignored, so the mode still changes
                // for this run.
                if(type == 5){
                    AppData data = AppData.GetInstance();
                    int val = id == ID_PAD_ON ? MODE_FULL : MODE_PLAIN;
                    SetMode(val);
                    if(data.frmGame_ != null){
                        data.frmGame_.update_staticRender();
                    }
                    AppData.APPSAVEI_PADMODE = val;
                    try{
                        data.SaveSystem();
                    }catch(System.Exception){
                    }
                }
                break;
            case ID_WEB:
                // A type 5 event clicks the web key like a normal soft key; the hold timer below
                // runs independently.
                if (type == 5) { canvas_.KeyClick(component.value); }
                FormBase fb = fm.GetTopForm();
                if(type == 0){
                    webTouchBegin_ = java.lang.JSystem.CurrentTimeMillis();
                }
                // Holding the web key more than 5000 ms while the top form id is 1 pushes one
                // SpForm. webTouchBegin_ is cleared first, so later type 13 events cannot push
                // another.
                if(type == 13 && webTouchBegin_ > 0 && this.CheckFirstTouch(id)){
                    if(fb.GetId() == 1 && java.lang.JSystem.CurrentTimeMillis() - webTouchBegin_ > 5000){
                        webTouchBegin_ = 0;
                        fm.Push(new SpForm());
                    }
                }
                if(type == 10 || type == 6){
                    webTouchBegin_ = 0;
                }
                break;
            case ID_OPTION:
                if(type == 5){
                    // Pages cycle 0, 1, 0 with optionPageMax_ at 2; Draw reads optionPage_ to
                    // choose the debug button row.
                    optionPage_ = (optionPage_ + 1) % optionPageMax_;
                }
                break;
            case ID_LAYOUT:
                if(type == 5){
                    // The layout toggles between 0 and 1 and is applied immediately through
                    // SetLayoutMode.
                    layoutMode_ = (layoutMode_ + 1) % 2;
                    SetLayoutMode(layoutMode_);
                }
                break;
            case ID_PAUSE:
                // Pause toggles on type 0 rather than type 5, and pending touch effects are
                // cleared so none keep animating over the paused screen.
                if(type == 0){
                    fm.SetPause(!fm.IsPause());
                    TouchEffectManager.GetInstance().Clear();
                }
                break;
            case ID_CAPTCHA:
                if(type == 5){
                    // The local DEBUG is always false, so Capture always receives null as its
                    // second argument.
                    bool DEBUG = false;
                    fm.Capture(GameView.GetInstance(), DEBUG ? new string[] { "1280:720,_1280_720_switch" } : null, null, false, true);
                }
                break;
            case ID_HIDE:
                if(type == 5){
                    hide_ = !hide_;
                }
                break;
            default:
                // Soft keys 1 to 4, the merged soft key, select and the debug key send one
                // KeyClick with their value on type 5.
                if(type == 5){
                    canvas_.KeyClick(component.value);
                }
                break;
            }

            // 押下演出
            if(
                type == 5 && component.paintX != int.MaxValue
                && COMPONENTS[id][C_TEX_ON] != -1 && id != ID_PAD_ON && id != ID_PAD_OFF
            ){
                // On type 5 a press effect is added for components whose paintX is not
                // int.MaxValue, except the pad buttons. The pressed texture's source rectangle is
                // scaled by the image factor while the effect size stays in base units. The effect
                // is placed at the stored paint position plus the texture offset.
                int[] tex    = TEXTURES[COMPONENTS[id][C_TEX_ON]];
                Image image  = images_[tex[T_IMG]];
                float factor = (float)image.GetWidth() / IMAGE_WIDTH[tex[T_IMG]];
                object[] param = {
                    images_[tex[T_IMG]],
                    new float[] {
                        tex[T_W], tex[T_H],
                        tex[T_U] * factor, tex[T_V] * factor, tex[T_W] * factor, tex[T_H] * factor
                    }
                };

                effMan_.AddEffect(this, 0, component.paintX + tex[T_X], component.paintY + tex[T_Y], component, (object)param);
            }
        }

        /// <summary>
        /// 描画する
        /// </summary>
        public override void Draw(Graphics g)
        {
            // Draws the pad for one frame and registers its touch areas while drawing, so which
            // keys respond depends on what the last Draw added. Any exception is swallowed; the
            // finally block restores the scale, render rect, localize setting and caller's font.
            SurfaceBase   view  = SurfaceManager.view_;
            FormManager   fm    = FormManager.GetInstance();
            Font          font  = g.GetFont(null);

            try {
                Font.PushLocalizeSetting(false);

                // Background pieces are drawn at scale 100 in surface pixels. Keys later switch to
                // the pad scale and base units.
                g.SetRenderRect(GetX(), GetY(), GetWidth(), GetHeight());
                g.Scale(100);
                g.SetFont(font_);

                // 広告表示可否
                bool adVisible = true;
                // The pad button is allowed only when the height left below the game, after the
                // ad, fits a full pad. With canvas 1920, ad 150 and factor 450: the game takes
                // 1080 and 690 remains. SIZE_FULL at ratio 337.5 needs 540, so it is allowed.
                if (Config.ADMOB_ENABLE) {
                    Canvas   canvas = Canvas.GetInstance();
                    IApplication app = IApplication.GetCurrentApp();
                    float     FACTOR = app.GetScaleRatio(false);
                    int       AD    = AdMobView.GetAdHeight();
                    int       height = (int)(canvas.GetHeight() - AD);
                    int       GAME   = (int)(240f * FACTOR / 100.0f);
                    adVisible = (height - GAME >= SIZE_FULL * GetScaleRatio() / 100.0f);
                }

                FormBase fb = FormManager.GetInstance().GetCurrentForm();
                int id = fb.GetId();
                // 各状態では強制的に表示しない
                if (
                    (id == 1 && AppData.GetInstance().GetTitleFormState() != 1) ||
                    (id == 0 || (id == 4 && fb.ToString().Equals("MenuForm")) || (id == 4 && AppData.GetInstance().GetGameState()))
                ) {
                    // The forms matched above hide the pad switch and soft keys and force two-row
                    // mode every frame, overriding a full mode chosen with the pad button. These
                    // are form id 0, id 1 unless the title state is 1, and id 4 when it is a
                    // MenuForm or the game state flag is set.
                    adVisible = false;
                    int val = MODE_PLAIN;
                    SetMode(val);
                }

                // web用ソフトキーかどうかを判定する
                bool web = false;
                // The left label is compared with each entry of WEB_NAMES, ignoring case; a match
                // switches the left soft key to the web key.
                string softLabelL = canvas_.GetSoftLabelL();
                for(int i = 0; i < WEB_NAMES.Length; i++){
                    if(java.lang.StringEx.EqualsIgnoreCase(WEB_NAMES[i], softLabelL)){
                        web = true;
                        break;
                    }
                }

                // Surface size converted to base units; with ratio 150, a 480x450 pixel surface
                // becomes 320x300.
                int cWidth  = (int)(GetWidth() * 100 / GetScaleRatio());
                int cHeight = (int)(GetHeight() * 100 / GetScaleRatio());
                // butY1 is the pixel gap above the game view inside this surface and butY2 the gap
                // below it. Each gap's background is drawn only when the gap is positive, except
                // the full-mode bottom.
                int butY1   = view.GetY() - this.GetY();
                int butY2   = this.GetY() + this.GetHeight() - (view.GetY() + view.GetHeight());
                // ゲーム画面使用不可領域を描画する
                // TOP
                if(butY1 > 0){
                    // A texture shorter than the gap is stretched over the whole gap. A taller one
                    // keeps its 50-pixel height and is shifted up so its lower edge meets the
                    // view; with a 30-pixel gap it starts at y = -20.
                    int texY = TEXTURES[TEX_BG_HIDE2_TOP][T_H];
                    if(texY <= butY1){
                        DrawScaledImage(g, 0, 0, GetWidth(), butY1, TEX_BG_HIDE2_TOP);
                    }else{
                        DrawScaledImage(g, 0, butY1-texY, GetWidth(), texY, TEX_BG_HIDE2_TOP);
                    }
                }
                // BOTTOM
                if(mode_ == MODE_FULL){
                    // Full mode stretches the complete pad background over the bottom gap,
                    // starting half a pixel higher.
                    DrawScaledImage(g, 0, GetHeight() - butY2 - 0.5f, GetWidth(), butY2, TEX_BG_SHOW);
                }else if(mode_ == MODE_PLAIN && butY2 > 0){
                    // Two-row mode draws its strip from one pixel above the gap. The strip is the
                    // gap height plus one, but never shorter than the 90-pixel texture plus one.
                    int texY = TEXTURES[TEX_BG_HIDE2_BOTTOM][T_H];
                    int posY = GetHeight() - butY2;
                    if(texY <= butY2){
                        DrawScaledImage(g, 0, posY - 1, GetWidth(), butY2 + 1, TEX_BG_HIDE2_BOTTOM);
                    }else{
                        DrawScaledImage(g, 0, posY - 1, GetWidth(), texY + 1, TEX_BG_HIDE2_BOTTOM);
                    }
                    FormBase fb2 = fm.GetTopForm();
                    int id2 = fb2.GetId();
                    // && binds before ||, so the text appears for top form id 1 when sdkFormState_
                    // is not 1, and for ids 0 and 2 in every case.
                    if (id2 == 1 && AppData.sdkFormState_ != 1 || id2 == 0 || id2 == 2) {
                        // The text starts 45 pixels below the pad edge, and the remaining height
                        // is split into quarters. With posY 600 and height 1000: py is 644 and dh
                        // 89. The title then sits at 733, the first line at 819 and the second at
                        // 910.
                        int py = posY - 1 + 5 + 20 + 10 + 10;
                        Font font2 = g.GetFont(null);
                        font2.SetSize(23, true);
                        g.SetFont(font2);
                        int width = GetWidth();
                        int height = GetHeight();
                        int dh = (height - py) / 4;
                        int trColor = Graphics.GetColorOfRGB(255, 255, 255);
                        py = py + dh + 5;
                        string title = "《健康游戏忠告》";
                        TextLayout.Draw(g, title, 0f, py - 5, width, dh - 3, trColor, 2, 34);
                        string line1 = "抵制不良游戏，拒绝盗版游戏。注意自我保护，谨防受骗上当";
                        TextLayout.Draw(g, line1, 0f, py + dh - 5 - 3, width, dh - 3, trColor, 0, 34);
                        string line2 = "适度游戏益脑，沉迷游戏伤身。合理安排时间，享受健康生活";
                        int y = py + dh - 8 + dh + 5 - 3;
                        TextLayout.Draw(g, line2, 0f, y, width, dh - 3, trColor, 0, 34);
                        g.PopOrigin();
                        // Size 0 is set back on the shared font so later text does not stay at 23.
                        font2.SetSize(0, true);
                        g.SetFont(font2);
                    }
                }

                // The pad scale is applied and both gaps converted to base units; with ratio 150,
                // a 300-pixel bottom gap becomes 200.
                g.Scale(GetScaleRatio());
                butY1 = (int)(butY1 * 100 / GetScaleRatio());
                butY2 = (int)(butY2 * 100 / GetScaleRatio());

                // Full mode puts the origin at the top of the bottom gap, so key positions are
                // base units from the pad's upper edge. Each key value is a distinct power of two
                // passed to the canvas key calls.
                if(mode_ == MODE_FULL){
                    // ゲームパッドの縁取り部分を描画可能にする
                    g.SetOrigin(0, cHeight - butY2);

                    // 各キー部分
                    AddTouch(g, 104, 0, ID_UP, 131072);
                    AddTouch(g, 106, 107, ID_DOWN, 524288);
                    AddTouch(g, 79, 27, ID_LEFT, 65536);
                    AddTouch(g, 186, 25, ID_RIGHT, 262144);
                    AddTouch(g, 121, 41, ID_SELECT, 1048576);
                    // DEBUG
                    if(kairo.common.cfg.Config.DEBUG && !hideDebugButton_ && !fm.IsCapturing()){
                        // The debug column on the right appears only in debug builds, while not
                        // hidden by a long pad press and not capturing. PTW builds drop dialog and
                        // hit-test.
                        if (kairo.common.cfg.Config.DEBUG) { AddTouch(g, 5, 80, ID_DEBUG, 1); }
                        if (kairo.common.cfg.Config.DEBUG) { AddTouch(g, 243, 110, ID_SKIP, 16); }
                        // DIALOG
                        if(!kairo.common.cfg.Config.PTW){AddTouch(g, 243, 90, ID_DIALOG, 64);}
                        // TOUCH
                        if(!kairo.common.cfg.Config.PTW){AddTouch(g, 243, 64, ID_HITTEST);}
                    }

                    // ソフトキー部分
                    //  web以外の場合
                    if(!web){
                        // Each soft key is enabled only when its label has characters. A disabled
                        // one draws its disabled texture and registers no touch area.
                        AddTouch(g, 5, 7, ID_SOFT1, 2097152, java.lang.StringEx.Length(canvas_.GetSoftLabelL()) > 0);
                        AddTouch(g, 243, 7, ID_SOFT2, 4194304, java.lang.StringEx.Length(canvas_.GetSoftLabelR()) > 0);
                    }
                    // web時
                    else{
                        AddTouch(g, 5, 7, ID_WEB, 2097152);
                        AddTouch(g, 243, 7, ID_SOFT2, 4194304, java.lang.StringEx.Length(canvas_.GetSoftLabelR()) > 0);

                        if (Language.Japanese()) {
                            DrawImage(g, 15, 48, TEX_COPYLIGHT);
                        } else {
                            DrawImage(g, 15, 48, TEX_COPYLIGHT_EN);
                        }
                    }
                    // The clock and battery are drawn near the right edge; DrawWatch lays its
                    // digits out leftwards from the given x.
                    DrawWatch(g, 320, 143);
                    DrawBattery(g, 292, 142);

                    // 押下領域でパッドの表示/非表示を切り替える
                    if (adVisible)
                        AddTouch(g, 5, butY2 - 28, ID_PAD_OFF);

                }else if(mode_ == MODE_PLAIN){
                    // ゲームパッドの縁取り部分を描画可能にする
                    g.SetOrigin(0, cHeight - butY2);

                    // 各キー部分
                    //  2行
                    int dy = 1;
                    // Debug builds lower the two-row keys by 3 more units.
                    if(kairo.common.cfg.Config.DEBUG){ dy = 4;}
                    // The left and right soft keys appear in two-row mode only when adVisible is
                    // true.
                    if(adVisible){
                        // ソフトキー部分
                        //  web以外の場合
                        if(!web){
                            AddTouch(g, 5, dy, ID_SOFT1, 2097152, java.lang.StringEx.Length(canvas_.GetSoftLabelL()) > 0);
                            AddTouch(g, 243, dy, ID_SOFT2, 4194304, java.lang.StringEx.Length(canvas_.GetSoftLabelR()) > 0);
                        }
                        // web時
                        else{
                            AddTouch(g, 5, dy, ID_WEB, 2097152);
                            AddTouch(g, 243, dy, ID_SOFT2, 4194304, java.lang.StringEx.Length(canvas_.GetSoftLabelR()) > 0);

                            if (Language.Japanese()) {
                                DrawImage(g, 15, 48, TEX_COPYLIGHT);
                            } else {
                                DrawImage(g, 15, 48, TEX_COPYLIGHT_EN);
                            }
                        }
                    }
                    string tmpText1 = canvas_.GetSoftLabel(2);
                    string tmpText2 = canvas_.GetSoftLabel(3); 
                    // With both extra labels present, two buttons are centred on the second and
                    // third of four equal slots between 5 and cWidth-5. With cWidth 320, slot 1
                    // spans 82 to 160, so ID_SOFT3 starts at 121-36 = 85. With only one present, a
                    // single ID_SOFTM is centred and carries that label's value.
                    if(tmpText1 != null && tmpText2 != null){
                        // 左右キー
                        float[] div = GetDivisionArea(5, cWidth - 5, 0, 1, 4);
                        AddTouch(g, div[2] - TEXTURES[TEX_BUTTON][T_W]/2, dy, ID_SOFT3, 8388608, tmpText1.Length > 0);

                        div = GetDivisionArea(5, cWidth - 5, 0, 2, 4);
                        AddTouch(g, div[2] - TEXTURES[TEX_BUTTON][T_W]/2, dy, ID_SOFT4, 16777216, tmpText2.Length > 0);
                    }else if(tmpText1 != null || tmpText2 != null){
                        // どちらか
                        if(tmpText1 != null){
                            AddTouch(g, cWidth/2 - TEXTURES[TEX_BUTTON][T_W]/2, dy, ID_SOFTM, 8388608, tmpText1.Length > 0);
                        }else if(tmpText2 != null){
                            AddTouch(g, cWidth/2 - TEXTURES[TEX_BUTTON][T_W]/2, dy, ID_SOFTM, 16777216, tmpText2.Length > 0);
                        }
                    }
                    
                    // While hidden, only a full-width strip 35 units tall at the bottom is
                    // registered, with nothing drawn. Touching it toggles hide_ back.
                    if(hide_){
                        // 常に表示
                        this.AddTouchComponent(ID_HIDE, 0, g.GetOriginY() + butY2 - 30, this.GetWidth(), 35, 0, null);
                    }else if(adVisible && !kairo.common.cfg.Config.DEBUG && id == 2){
                        // 広告表示中の場合は、パッドの表示/非表示ボタン
                        float gameHeight = Canvas.GetInstance().GetHeight() - 240f * view.GetScaleRatio() / 100.0f - (kairo.common.cfg.Config.ADMOB_ENABLE ? AdMobView.GetAdHeight() : 0);
                        // The pad on button appears only on form id 2, and only when the height
                        // below the game view, minus any ad, fits a full pad at this pad's scale.
                        if(gameHeight >= SIZE_FULL * GetScaleRatio() / 100.0f){
                            AddTouch(g, 122, 0, ID_PAD_ON);
                        }
                    }else{
                        // DEBUG
                        if(kairo.common.cfg.Config.DEBUG && !hideDebugButton_ && !fm.IsCapturing()){
                            // Seven slots, where -1 means empty. Slot 0 always holds the page
                            // button and the page picks the rest. GetDivisionArea returns one
                            // shared array, so each result is read before the next call.
                            int[] pos = new int[7];
                            for(int i = 0; i < pos.Length; i++){
                                pos[i] = -1;
                            }
                            pos[0] = ID_OPTION;
                            if(optionPage_ == 0){
                                pos[1] = ID_HITTEST;
                                pos[2] = ID_LAYOUT;
                                pos[3] = ID_DEBUG;
                                // SKIP
                                pos[4] = ID_SKIP;
                                pos[5] = ID_SLOW;
                                
                                pos[6] = ID_HIDE;
                            }else if(optionPage_ == 1){
                                pos[1] = ID_CAPTCHA;
                                pos[2] = ID_PAUSE;
                                // SKIP
                                pos[4] = ID_SKIP;
                                
                                pos[6] = ID_PAD_ON;
                            }
                            for(int i = 0; i < pos.Length; i++){
                                if(pos[i] == -1){ continue;}
                                float[] div = GetDivisionArea(3, cWidth - 3, 0, i, 7);
                                int c = pos[i];
                                // Slot 0 is left-aligned, slot 3 right-aligned within its slot and
                                // the rest centred. With cWidth 320 and the 41-wide debug button,
                                // slot 2 spans 92 to 137, so its button starts at 114.5 - 20 =
                                // 94.5.
                                float px = div[2] - TEXTURES[TEX_SBUTTON][T_W]/2;

                                if(i == 0){
                                    px = div[0];
                                }else if(i == 3){
                                    px = div[1] - TEXTURES[TEX_SBUTTON][T_W];
                                }
                                // The row sits 21 units above the bottom of the gap; only slow,
                                // skip and debug carry key values.
                                int py = butY2 - 21;
                                int value = -1;
                                if(c == ID_SLOW){
                                    value = 1024;
                                }
                                if(c == ID_SKIP){
                                    value = 16;
                                }
                                if(c == ID_DEBUG){
                                    value = 1;
                                }
                                if(value == -1){
                                    AddTouch(g, px, py, c);
                                }else{
                                    AddTouch(g, px, py, c, value);
                                }
                            }
                        }
                    }
                }else if(mode_ == MODE_OVERLAP){
                    // Overlap mode draws the soft-key frames in the bottom corners of the area.
                    // The keys are then placed 3, 9 and 7 units inside the frames.
                    int x = 0;
                    int rightX = cWidth - TEXTURES[TEX_SOFT2_FRAME][T_W];
                    int button_y = cHeight - TEXTURES[TEX_SOFT1_FRAME][T_H];
                    if(canvas_.GetSoftLabelL() != null) {
                        DrawImage(g, x, button_y, TEX_SOFT1_FRAME);
                    }
                    if(canvas_.GetSoftLabelR() != null) {
                        DrawImage(g, rightX, button_y, TEX_SOFT2_FRAME);
                    }
                    x += 3; rightX += 9; button_y += 7;

                    // ベゼルがある場合は下部のソフトキーの下に画像を挿入する
                    if (GetBezellessSafeArea().Bottom > 0) {
                        int frameHeight = GetBezellessSafeArea().Bottom;
                        Image img = images_[1];
                        float factor = (float)img.GetWidth() / IMAGE_WIDTH[1];
                        g.DrawScaledImage(
                            img,
                            0, (cHeight - frameHeight),
                            cWidth, frameHeight,
                            (int)(8 * factor + 0.5f), (int)(0 * factor + 0.5f), (int)(304 * factor + 0.5f), (int)(frameHeight * factor + 0.5f)
                        );
                    }

                    if(web){
                        AddTouch(g, x, button_y, ID_WEB, 2097152);
                        AddTouch(g, rightX, button_y, ID_SOFT2, 4194304, java.lang.StringEx.Length(canvas_.GetSoftLabelR()) > 0);
                        if (Language.Japanese()) {
                            DrawImage(g, x+10, button_y-20, TEX_COPYLIGHT);
                        } else {
                            DrawImage(g, x+10, button_y-20, TEX_COPYLIGHT_EN);
                        }
                    }else{
                        AddTouch(g, x, button_y, ID_SOFT1, 2097152, java.lang.StringEx.Length(canvas_.GetSoftLabelL()) > 0);
                        AddTouch(g, rightX, button_y, ID_SOFT2, 4194304, java.lang.StringEx.Length(canvas_.GetSoftLabelR()) > 0);
                    }
                    // In debug builds, skip and hit-test stack above the right soft key unless
                    // paused or capturing.
                    if(kairo.common.cfg.Config.DEBUG){
                        if(!fm.IsPause() && !fm.IsCapturing()){
                            AddTouch(g, rightX, button_y-46, ID_SKIP, 16);
                            AddTouch(g, rightX, button_y-46-30, ID_HITTEST);
                        }
                    }

                    // On the main-menu subform, one line of fixed text is drawn at size 8 just
                    // under the soft keys, then the shared font size is reset to 0.
                    if(id == 4){
                        SubForm subForm = (SubForm)fb;
                        if(subForm.type_ == SubForm.TYPE_MAIN_MENU){
                            Font font2 = g.GetFont(null);
                            font2.SetSize(8, true);
                            g.SetFont(font2);
                            int trColor = Graphics.GetColorOfRGB(45, 66, 84);
                            string line = "健康游戏忠告: 抵制不良游戏，拒绝盗版游戏。注意自我保护，谨防受骗上当。适度游戏益脑，沉迷游戏伤身。合理安排时间，享受健康生活。";
                            TextLayout.Draw(g, line, x, button_y - 5 + 20 + 10, cWidth, 10, trColor, 2, 34);
                            g.PopOrigin();
                            font2.SetSize(0, true);
                            g.SetFont(font2);
                        }
                    }

                    DrawVersion(g);

                    // The clock and battery sit above the right soft key only while the current
                    // subform reports a menu.
                    if (id == 4 && ((SubForm)fb).IsMenu()) {
                        DrawWatch(g, cWidth + 2, button_y - 20 + 1);
                        DrawBattery(g, cWidth + 2 - 28, button_y-20);
                    }
                }
            } catch (System.Exception){
            }finally{
                // Scale, clip, localize setting and font are restored here because each branch
                // above changes them.
                g.Scale(100);
                g.ClearRenderRect();
                Font.PopLocalizeSetting();
                g.SetFont(font);
            }
        }


        /// <summary>
        /// Shared cache for DrawWatch: a calendar and the minute window it was last set to.
        /// </summary>
        internal static java.util.JCalendar drawWatch_calendar;
        internal static long drawWatch_rangeMin;
        internal static long drawWatch_rangeMax;

        internal void DrawWatch(Graphics g, float x, float y) {
            // 高頻度の描画処理でJCalendarの初期化処理が高負荷のため、画面上も1分未満の差しかないので、一度取得した時間範囲をキャッシュして再利用する
            if (GamePad.drawWatch_calendar == null) {
                GamePad.drawWatch_calendar = java.util.JCalendar.GetInstance();
            }
            java.util.JCalendar cal = GamePad.drawWatch_calendar;
            long now = java.lang.JSystem.CurrentTimeMillis();
            // The calendar is reset only when now leaves [rangeMin, rangeMax). At 45.678 s into a
            // minute, rangeMin is now - 45678 and rangeMax 60000 later, so the next 54322 ms reuse
            // the cached hour and minute.
            if (now < GamePad.drawWatch_rangeMin || GamePad.drawWatch_rangeMax <= now) {
                cal.SetTimeInMillis(now);
                int second = cal.Get(java.util.JCalendar.SECOND);
                int milliSecond = cal.Get(java.util.JCalendar.MILLISECOND);
                GamePad.drawWatch_rangeMin = now - second * 1000 - milliSecond;
                GamePad.drawWatch_rangeMax = GamePad.drawWatch_rangeMin + 60 * 1000;
            }

            int h = cal.Get(java.util.JCalendar.HOUR_OF_DAY);
            int m = cal.Get(java.util.JCalendar.MINUTE);

            // A fresh calendar reads the current hour of day. Only when it reads 12 is an AM or PM
            // mark drawn (PM 5 units lower) and h reduced modulo 12, turning 12 into 0. At other
            // hours the 24-hour value is drawn without a mark.
            java.util.JCalendar japanCal = java.util.JCalendar.GetInstance();
            japanCal.SetTime(new java.util.JDate());
            string hour = "" + japanCal.Get(java.util.JCalendar.HOUR_OF_DAY);
            if (hour == null || hour.Equals("12")) {
                if (h < 12) {
                    DrawImage(g, x - 81, y, TEX_AM);
                } else {
                    DrawImage(g, x - 81, y + 5, TEX_PM);
                }
                h %= 12;
            }

            // Hour digits are drawn right to left, 9 units apart, stopping once no tens remain: 9
            // draws "9" alone, and 14 draws "4" then "1". Minutes always get two digits, so 5
            // draws "5" then "0".
            for (int i = 0; i < 2; i++) {
                int w = h % 10;
                DrawImage(g, x - 63 + 2 - 9*i, y, TEX_0 + w);
                h /= 10;
                if (h <= 0)
                    break;
            }

            DrawImage(g, x - 54 + 2, y, TEX_COLON);

            for (int i = 0; i < 2; i++) {
                int w = m % 10;
                DrawImage(g, x - 40+2 - 9*i, y, TEX_0 + w);
                m /= 10;
            }
        }

        internal void DrawBattery(Graphics g, float x, float y) {
            int BATTERY_WIDTH = 13;
            // While charging, only the charge image is drawn. Otherwise 0-100 maps onto the 14
            // level images: 50 gives 50*13/100 = 6 and 100 gives 13.
            if (app_.IsBatteryCharging()) {
                DrawImage(g, x, y, TEX_BATTERY_CHARGE);
            } else {
                int level = app_.GetBattery() * BATTERY_WIDTH / 100;
                DrawImage(g, x, y, TEX_BATTERY0 + level);
            }
        }

        /// <summary>
        /// グラフィックを描画する
        /// </summary>
        void DrawImage(Graphics g, float x, float y, int imgId)
        {
            int[] texture    = TEXTURES[imgId];

            // Draws at the texture's own size in current units.
            DrawScaledImage(g, x, y, texture[T_W], texture[T_H], imgId);
        }
        void DrawScaledImage(Graphics g, float x, float y, float w, float h, int imgId)
        {
            int[] texture    = TEXTURES[imgId];
            Image image      = images_[texture[T_IMG]];
            // The destination is shifted by the texture's x and y offsets. The source rectangle is
            // multiplied by real width over reference width and rounded. A 1024-wide keypad image
            // with reference 512 gives factor 2, so TEX_BUTTON's u 1, v 161 become 2, 322.
            float factor     = (float)image.GetWidth() / IMAGE_WIDTH[texture[T_IMG]];

            g.DrawScaledImage(
                image,
                x + texture[T_X], y + texture[T_Y], w, h,
                (int)(texture[T_U] * factor + 0.5f), (int)(texture[T_V] * factor + 0.5f),
                (int)(texture[T_W] * factor + 0.5f), (int)(texture[T_H] * factor + 0.5f));
        }

        /// <summary>
        /// ブラウザ起動や再生開始から戻ってきた時にキーの状態をクリアする。
        /// </summary>
        public override void RotateClear()
        {
        }

        /// <summary>
        /// A reused buffer: every GetDivisionArea call overwrites and returns this same array.
        /// </summary>
        float[] getEvenlyDivisionArea_tmp_ = new float[3];
        float[] GetDivisionArea(float left, float right, float padding, int index, int max)
        {
            // Splits [left, right] into max equal slots separated by padding and returns the
            // start, end and centre of the slot at index. index first passes through
            // AppData.ClampMax with max-1. A single slot covers the whole range.
            index = AppData.ClampMax(index, max - 1);
            if (max == 1) {
                this.getEvenlyDivisionArea_tmp_[0] = left;
                this.getEvenlyDivisionArea_tmp_[1] = right;
            } else {
                float width = (right - left - padding * (max - 1)) / max;
                // Starts and ends are truncated to whole units after adding 0.1. This absorbs
                // float error so a slot boundary computed as 81.99999 still lands on 82.
                this.getEvenlyDivisionArea_tmp_[0] = left + (int)(index * (width + padding) + 0.1f);
                this.getEvenlyDivisionArea_tmp_[1] = left + (int)(index * (width + padding) + width + 0.1f);
            }
            this.getEvenlyDivisionArea_tmp_[2] = getEvenlyDivisionArea_tmp_[0] + (getEvenlyDivisionArea_tmp_[1] - getEvenlyDivisionArea_tmp_[0]) / 2;
            return getEvenlyDivisionArea_tmp_;
        }

        /// <summary>
        /// Mode 0 turns the surface manager's layout mode off and passes NaN to the app scale
        /// ratio. Mode 1 only turns layout mode on; other values do nothing.
        /// </summary>
        public void SetLayoutMode(int mode) {
            SurfaceManager sm = (SurfaceManager)Canvas.GetInstance().GetSurfaceManager();
            if (mode == 0) {
                sm.SetLayoutMode(false);
                app_.SetScaleRatio(float.NaN);
            } else if (mode == 1) {
                sm.SetLayoutMode(true);
            }
        }

        public int GetLayoutMode() { return layoutMode_; }

        // デバッグ用
        public void SetOptionPage(int page) { optionPage_ = page; }
        public int GetOptionPage() { return optionPage_; }

        public void DrawVersion(Graphics g) {
            // The version is left out of debug-build captures and whenever versionVisible_ is
            // false.
            if (kairo.common.cfg.Config.DEBUG && FormManager.GetInstance().IsCapturing()){
                return;
            }

            if(!versionVisible_){ return; }

            int OFFSET_Y = 7;

            // "100" with a dot inserted after its first character gives "ver 1.00". A "-k" suffix
            // is added when APPLI_TYPE is not 3 and BUILD_TYPE is 1.
            string strings = "" + 100;
            System.Text.StringBuilder buff = new System.Text.StringBuilder(strings);
            buff.Insert(1, ".");

            string ver = "ver " + buff.ToString();

            if (kairo.common.cfg.Config.APPLI_TYPE != 3) {
                if (kairo.common.cfg.Config.BUILD_TYPE == 1) {
                    ver += "-k";
                }
            }

            Font font = g.GetFont(null);
            g.SetFont(font);
            g.SetColor(255, 255, 255);
            // Overlap mode draws it bold with a dark outline colour, 40 and 63 units in from the
            // game's bottom-right. Other modes draw it at a fixed point near the pad's top right.
            if (mode_ == MODE_OVERLAP) {
                int x = GetGameWidth() - 40;
                int y = GetGameHeight() - 63;
g.DrawStringBold(ver, x, y, Graphics.GetColorOfRGB(44, 46, 91), 2);

            } else {
                g.DrawString(ver, 277, OFFSET_Y+38, 2);
            }
            // Size 0 is set back on the shared font so the next text drawn does not inherit this
            // call's size.
            font.SetSize(0, true);
            g.SetFont(font);
        }

    }
}
