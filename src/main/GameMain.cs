/*
 * Start must run before Frame, because Frame uses the surface manager and the Graphics that Start
 * creates. Start sets the save folder and loads the app data. It then places the game view at the
 * top left and the pad directly below it at y 320. Last, it creates both forms and makes the title
 * form current. Each Frame reads keys, updates the forms and then draws the surfaces into one
 * Graphics, which GetGraphics returns.
 */
using form;
using surface;
using kairo.unity.surface;
using kairo.unity.ui;
using kairo.unity.util;

namespace main
{
    /// <summary>
    /// ゲームの起動クラス. Unity が呼ぶ部分: Start で各部を作って動かし、Frame で1フレームを進める.
    /// </summary>
    public class GameMain
    {
        /// <summary>画面を描くグラフィクス.</summary>
        Graphics g_;

        /// <summary>サーフェイスの管理.</summary>
        SurfaceManager surfaceMan_;

        /// <summary>
        /// 起動する. タイトル画面から始める (セーブの続きか新規開店はタイトルで選ぶ).
        /// </summary>
        /// <param name="saveDir">セーブを置くフォルダ.</param>
        public void Start(string saveDir)
        {
            Property.directory_ = saveDir;
            new IApplication();
            AppData apdat = new AppData();
            apdat.Load();

            surfaceMan_ = (SurfaceManager)Canvas.GetInstance().GetSurfaceManager();
            surfaceMan_.AddSurface(GameView.GetInstance(), 0, 0, 240, 320);
            GamePad.Load(new JarInflater());
            // パッドは全キー表示 (MODE_FULL) の高さで置き、保存したパッドの表示を使う
            surfaceMan_.AddSurface(GamePad.GetInstance(), 0, 320, 320, GamePad.SIZE_FULL);
            GamePad.GetInstance().SetMode(AppData.APPSAVEI_PADMODE);

            FormManager fm = FormManager.GetInstance();
            apdat.frmGame_ = new GameForm();
            apdat.frmTitle_ = new TitleForm();
            fm.ChangeCurrentForm(apdat.frmTitle_, false);
            g_ = new Graphics();
        }

        /// <summary>
        /// 1フレーム進める: 入力、最上位フォームの更新、各サーフェイスの描画.
        /// </summary>
        public void Frame()
        {
            // Keys are read before the forms update, so Update sees this frame's input. Forms
            // update before drawing, so the picture shows their new state.
            Canvas.GetInstance().UpdateKeyState();
            FormManager.GetInstance().Update();
            g_.BeginFrame();
            surfaceMan_.Draw(g_);
        }

        /// <summary>最後のフレームが描いたグラフィクス.</summary>
        public Graphics GetGraphics()
        {
            return g_;
        }
    }
}
