/*
 * Models many kinds of pop-up sub-screen with one class, telling them apart only by the integer
 * held in type_, which is compared against the TYPE_ constants declared here. Static factory
 * methods build each kind: dialogs whose button labels come from a tab-separated string, talk
 * forms whose text is split into a character index, a follow-up index and pages fed one at a time
 * to a TextLayout, event forms parsed from tab-separated "id&text" entries, and news forms whose
 * page count is computed from the laid-out text height. Most fields are shared slots that only
 * some form types fill, so which fields hold meaningful values depends on type_. Factories set
 * type_ before or after calling the Init methods, and any default selection must be applied after
 * InitDialog because InitDialog resets select_ to zero.
 */
namespace form
{
    using System;
    using java.lang;
    using java.util;
    using kairo.unity.ui;
    using kairo.unity.util;
    using main;
    using game;
    using system.form;

    public partial class SubForm : MyFormBase
    {   
        ///<summary>とりあえずそのフレームに飛び火させるのに使用している変数</summary>
        int err_line;

        ///<summary>とりあえずそのフレームに飛び火させるのに使用している変数</summary>
        string err_method = string.Empty;

        ///<summary>開発完了フレームで使用しているデータへの参照</summary>
        data.PlayerData p_data;

        ///<summary>現在のフォーム種別.</summary>
        public int type_;

        ///<summary>台詞タイプのフォーム.</summary>
        public const int TYPE_TALK = 0;

        ///<summary>ダイアログタイプのフォーム.</summary>
        public const int TYPE_DIALOG = 1;

        ///<summary>添えているキャラにしゃべらせるダイアログタイプのフォーム.</summary>
        public const int TYPE_DIALOG_CHARA = 2;

        ///<summary>メインメニューフォーム.</summary>
        public const int TYPE_MAIN_MENU = 3;

        ///<summary>メニュー画面フォーム.</summary>
        public const int TYPE_MENU_MENU = 4;

        ///<summary>人材班管理メニュー画面フォーム.</summary>
        public const int TYPE_CLERK_MENU = 5;

        ///<summary>調整フォーム.</summary>
        public const int TYPE_SETTING_MENU = 6;

        ///<summary>アクション選択フォーム.</summary>
        public const int TYPE_ACTION_MENU = 7;

        ///<summary>リスト選択フォーム.</summary>
        public const int TYPE_LIST_MENU = 8;

        ///<summary>情報・研究メニュー画面フォーム.</summary>
        public const int TYPE_INFO_MENU = 9;

        ///<summary>システムメニュー画面フォーム.</summary>
        public const int TYPE_SYSTEM_MENU = 10;

        ///<summary>イベントフォーム.</summary>
        public const int TYPE_EVENT = 11;

        ///<summary>設定ボタンを押した時に出てくるフォーム.</summary>
        public const int TYPE_CONFIG = 12;

        ///<summary>マニュアルボタンを押した時に出てくるフォーム.</summary>
        public const int TYPE_MANUAL = 13;

        ///<summary>セーブボタンを押したときに出てくるフォーム.</summary>
        public const int TYPE_SAVE = 14;

        ///<summary>ニュースを出すフォーム.</summary>
        public const int TYPE_NEWS = 15;

        ///<summary>ウエイトするだけのフォーム.</summary>
        public const int TYPE_WAIT = 16;

        ///<summary>クリアポイント画面フォーム.</summary>
        public const int TYPE_CLEARPOINT = 17;

        ///<summary>エンディングで流すフォーム.</summary>
        public const int TYPE_ENDING = 18;

        ///<summary>「あなたはこの店の***部門店長です。いいですか？」のフォーム.</summary>
        public const int TYPE_NO_MYMENU = 19;

        ///<summary>データロードで店を選択するフォーム.</summary>
        public const int TYPE_SAVE_MENU = 20;

        ///<summary>システムメッセージを出すフォーム.</summary>
        public const int TYPE_DIALOG_SYSTEM = 21;

        ///<summary>テストパターンを実行するダイアログ.</summary>
        public const int TYPE_TEST_BUILD = 22;

        ///<summary>サスペンドファイルに記録・削除する場合に出すダイアログ.</summary>
        public const int TYPE_MAPCHANGE = 23;

        ///<summary>ゲストの名前・状態情報を示すダイアログ.</summary>
        public const int TYPE_GUEST_INFO = 24;

        ///<summary>ゲストの名前・状態情報を示すダイアログ.</summary>
        public const int TYPE_GUEST_INFO_FROM_G = 25;

        ///<summary>クラークの名前・状態情報を示すダイアログ.</summary>
        public const int TYPE_CLERK_INFO = 26;

        ///<summary>クラークの名前・状態情報を示すダイアログ.</summary>
        public const int TYPE_CLERK_INFO_FROM_MAIN = 27;

        ///<summary>クラークの名前・状態情報を示すダイアログ.</summary>
        public const int TYPE_CLERK_INFO_FROM_ALL = 28;

        ///<summary>クラーク班管理フォーム.</summary>
        public const int TYPE_CLERK_MANAGER = 29;

        ///<summary>クラーク班管理の指名配置するのを選択する.</summary>
        public const int TYPE_CLERK_SELECT = 30;

        ///<summary>クラーク班管理の指名仕事を選択する.</summary>
        public const int TYPE_CLERK_JOBSELECT = 31;

        ///<summary>クラーク班管理の指名仕事スキルを選択する.</summary>
        public const int TYPE_CLERK_SKILL_SELECT = 32;

        ///<summary>クラーク全員表示するメニュー.</summary>
        public const int TYPE_CLERK_ALL = 33;

        ///<summary>商品情報説明フォーム.</summary>
        public const int TYPE_MENU_INFO = 34;

        ///<summary>商品グラフフォーム.</summary>
        public const int TYPE_MENU_GRAPH = 35;

        ///<summary>商品開発すすめるフォーム.</summary>
        public const int TYPE_MENU_DEVELOP = 36;

        ///<summary>商品開発終了フォーム.</summary>
        public const int TYPE_MENU_DEVELOP_FINISH = 37;

        ///<summary>開発メニュー選択フォーム.</summary>
        public const int TYPE_MDEV_MENU_SELECT = 38;

        ///<summary>商品開発食材選択フォーム.</summary>
        public const int TYPE_MDEV_FOOD_SELECT = 39;

        ///<summary>開発クラーク選択フォーム.</summary>
        public const int TYPE_MDEV_CLERK_SELECT = 40;

        ///<summary>自店のメニュー調整フォーム.</summary>
        public const int TYPE_MENU_SET = 41;

        ///<summary>リーダー調整メニュー選択フォーム.</summary>
        public const int TYPE_MENU_SELECT = 42;

        ///<summary>改良食材選択フォーム.</summary>
        public const int TYPE_MENUSTREN_FOODSELECT = 43;

        ///<summary>メニューの価格設定ができるフォーム.</summary>
        public const int TYPE_MENUSTREN_UP = 44;

        ///<summary>リーダー通信講座修行の説明フォーム.</summary>
        public const int TYPE_LEADER_STUDY = 45;

        ///<summary>リーダー通信講座修行選択フォーム.</summary>
        public const int TYPE_LEADER_STUDY2 = 46;

        ///<summary>テーブル情報するフォーム.</summary>
        public const int TYPE_TABLE_INFO = 47;

        /// <summary>
        /// The form type values run without gaps from 0 to 96, and type_ is a plain int matched by
        /// value, so a new kind needs a value not already used here; reusing one would make two
        /// kinds indistinguishable wherever type_ is compared.
        /// </summary>
        public const int TYPE_TABLE_CHANGE = 48;

        ///<summary>店舗開始テーブル設定フォーム.</summary>
        public const int TYPE_STORE_START = 49;

        ///<summary>店舗開始テーブル設定フォーム.</summary>
        public const int TYPE_AREA_START = 50;

        ///<summary>テレビニュースを流す.</summary>
        public const int TYPE_TVNEWS = 51;

        ///<summary>エリア情報モードフォーム.</summary>
        public const int TYPE_AREA_INFO = 52;

        ///<summary>エリア情報モードMメニューフォーム.</summary>
        public const int TYPE_AREA_INFO_FROM_M = 53;

        ///<summary>週給支払いの店舗を選ぶ.</summary>
        public const int TYPE_PAYSALARY = 54;

        ///<summary>週給支払いの商品選択.</summary>
        public const int TYPE_PAYSALARY_LIST = 55;

        ///<summary>食材リサーチ場所の選択.</summary>
        public const int TYPE_FOODSEARCH_PLACE = 56;

        ///<summary>食材リサーチ場所の選択.</summary>
        public const int TYPE_FOODSEARCH_MAIN = 57;




        ///<summary>食材リサーチ場所の選択.</summary>
        public const int TYPE_FOODSEARCH_LIST = 58;

        ///<summary>店長以外がMENUを押したときのメッセージ.</summary>
        public const int TYPE_MASKCLERK = 59;




        ///<summary>店舗情報.</summary>
        public const int TYPE_STORE_INFO = 60;

        public const int TYPE_GUEST_INFOALL = 61;

        public const int TYPE_SETLAYOUT = 62;

        public const int TYPE_GET_TABLE = 63;

        public const int TYPE_GET_GUEST = 64;

        public const int TYPE_GET_NEWMENU = 65;

        ///<summary>人を選んで転職させるフォーム.</summary>
        public const int TYPE_JOB_CHANGE = 66;


        ///<summary>人を選んで転職させるフォーム.</summary>
        public const int TYPE_JOB_CHANGE_SETSKILL = 67;


        ///<summary>人を選んで転職マスターを習得させるフォーム.</summary>
        public const int TYPE_JOB_MASTER = 68;


        ///<summary>メニューが新発売メッセージを出すフォーム.</summary>
        public const int TYPE_NEW_DISH = 69;

        ///<summary>イベントで情報を表示.</summary>
        public const int TYPE_NEW_DISH_INFO = 70;

        ///<summary>クラーク入れ替えなどを行うメニュー.</summary>
        public const int TYPE_CLERK_LIST = 71;

        ///<summary>リフォームを開始する確認ダイアログ.</summary>
        public const int TYPE_REFORM = 72;

        ///<summary>店舗開店.</summary>
        public const int TYPE_STORE_NEWOPEN = 73;

        ///<summary>店舗配置設定.</summary>
        public const int TYPE_STORE_MOVE = 74;

        ///<summary>店舗拡張.</summary>
        public const int TYPE_STORE_EXTEND = 75;

        ///<summary>メダル情報.</summary>
        public const int TYPE_MEDAL_INFO = 76;

        ///<summary>メダル獲得.</summary>
        public const int TYPE_MEDAL_GET = 77;

        public const int TYPE_CLERK_JOBOFFER = 78;

        ///<summary>高齢化で出されるメニュー選択.</summary>
        public const int TYPE_GUESTOLDER_MENUSELECT = 79;

        ///<summary>パンプキン発売の親父メニューが起動するフォーム.</summary>
        public const int TYPE_PUMPKIN = 80;

        ///<summary>レシピ家取得・隠しクエスト完了時.</summary>
        public const int TYPE_RECIPE_GET = 81;

        ///<summary>レシピ表示切り替え.</summary>
        public const int TYPE_RECIPE_DICTIONARY = 82;

        ///<summary>批評情報モードフォーム.</summary>
        public const int TYPE_STORE_REPORT = 83;


        ///<summary>批評情報モードフォーム.</summary>
        public const int TYPE_STORE_INFO_TOP = 84;

        ///<summary>客選択フォーム.</summary>
        public const int TYPE_GUEST_STOREEVA = 85;

        public const int TYPE_CHANGE_NOWSTOREINDEX = 86;

        public const int TYPE_STORE_POPULAR = 87;

        ///<summary>新記録フォーム.</summary>
        public const int TYPE_NEWGAME = 88;


        ///<summary>接客フォーム.</summary>
        public const int TYPE_MENUPROVIDE = 89;

        ///<summary>接客フォーム.</summary>
        public const int TYPE_MENUPROVIDE_MAIN = 90;

        ///<summary>臨時出費を受け取る画面.</summary>
        public const int TYPE_GET_MONEY = 91;

        ///<summary>コンテンツ書く書き説明</summary>
        public const int TYPE_MENU_EXPLAIN = 92;

        ///<summary>コンテンツ書く書き説明</summary>
        public const int TYPE_FOOD_EXPLAIN = 93;

        /// <summary>
        /// Form type assigned by MakeUpdateDialog, the one factory here whose button label is fixed
        /// rather than taken from the caller.
        /// </summary>
        public const int TYPE_UPDATE_DIALOG = 94;

        ///<summary>空き部屋を選択する画面（フェース用）.</summary>
        public const int TYPE_STORE_NONE_ACTION = 95;

        ///<summary>データのある部屋を選択する画面（フェース用）.</summary>
        public const int TYPE_STORE_DATA_ACTION = 96;

        /// <summary>表示する際とりあえずの位置とする x座標.</summary>
        private int x_;

        /// <summary>表示する際とりあえずの位置とする y座標.</summary>
        private int y_;

        /// <summary>現在何かを選択している場合の選択位置.</summary>
        public int select_;

        /// <summary>ダイアログ表示中であるか.</summary>
        public int dialogId_ = -1;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.MENU_MENU,MENU_LEADERなど.</summary>
        private const int MENU_MENU = 0;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_LEADER = 1;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_PUMPKIN = 2;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_CLERKMANAGER = 3;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_INFO = 4;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_SYSTEM = 5;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_MENUDVELOP = 6;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_MENUSET = 7;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_STOREINFO = 8;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_AREA = 9;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_DICTONARY = 10;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_TARGET = 11;



        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_CLEARK_ALLINFO = 12;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_SAVE = 13;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_CONFIG = 14;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_TUTORIAL = 15;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_RANKING = 16;



        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_EXIT = 17;




        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_FOODSEARCH = 18;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_CONTINUE = 19;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_NEWGAME = 20;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_DELETE = 21;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_TITLE = 22;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_ACCOUNTCENTER = 23;



        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_STORE_UPPER = 24;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_STORE_LOAD = 25;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_STORE_DELETE = 26;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_GAME_MICORO = 27;

        /// <summary>メニュー画面から飛び出す場合のメニューフォームID.</summary>
        private const int MENU_GAME_QGROUP = 28;

        /// <summary>メッセージフォーム用のボタンの文字.</summary>
        public const string BUTTONSTR_HAI_IIE = "はい\tいいえ";

        /// <summary>スクロールバーのスクロールの最大値.</summary>
        private int scrollMaximum_;

        /// <summary>スクロールバーの現在のスクロール値.</summary>
        private int scrollValue_;

        /// <summary>とりあえずのフレーム数.</summary>
        public int frame_;

        public int frame2_;
        /// <summary>
        /// Set to true by every constructor shown, so every SubForm starts with this flag on; code
        /// that wants it off must clear it after construction.
        /// </summary>
        public bool untilActiveHide_;
        /// <summary>
        /// Title text; MakeNews fills it from AppData.newsTitles_ using the same id it uses for
        /// newsTexts_, so those two arrays must stay index-aligned.
        /// </summary>
        private string name_;
        /// <summary>
        /// Layout used by talk and news forms: the talk factories create it at 172x60 with a speed
        /// setting, while MakeNews creates it at 159x106 and measures its height to count pages.
        /// The dialog factories leave it null.
        /// </summary>
        private TextLayout textLay_;

        /// <summary>選択画面時の項目の配置.</summary>
        private int[][] menus_;

        /// <summary>選択しているボタンのトップ位置へのオフセット.</summary>
        private int[] selectPosition_;

        /// <summary>選択に使うボタンの文字列.</summary>
        private string[] selectButtons_;

        /// <summary>表示するのに使う値1.</summary>
        public int value1_;

        /// <summary>表示するのに使う値2.</summary>
        public int value2_;

        /// <summary>テキスト.</summary>
        private string text_;

        /// <summary>テキスト加工用のテキスト配列.</summary>
        private string[] textAry_;

        /// <summary>色々使うインデックス.</summary>
        private int textIdx_;

        /// <summary>テキスト画面が使うページ数.</summary>
        private int pagesNum_;

        /// <summary>テキスト画面のページ数.</summary>
        public int page_;

        /// <summary>テキスト画面のページ数.現在読んでいる場所.</summary>
        public int page2_;

        /// <summary>おしゃべり表示するキャラクタ.</summary>
        public int humanCharaIndex_;

        private int loopCounter_;

        private SubForm dialog_;

        private SubForm subForm_;

        /// <summary>ディレイ表示のためのイベントデータ.</summary>
        public DelayEvent delayEvent_;

        /// <summary>台詞テキスト専用の名前置き換えテキスト.</summary>
        private string talkArg_;

        /// <summary>台詞特殊起動.</summary>
        private int nextIndex_;

        /// <summary>従業員クリック用のデータ.</summary>
        public int humanIndex_;

        /// <summary>建築中オブジェクト表示のフレーム数.</summary>
        public int buildFrame_;

        /// <summary>労働中オブジェクト表示のフレーム数.</summary>
        public int workerFrame_;

        /// <summary>イベント画面でイベント情報を表示するのに使うクラーク.</summary>
        public int human_index;

        /// <summary>イベント画面でイベント情報を表示するのに使うクラークジョブ.</summary>
        public int human_job;

        /// <summary>このフォームが終了する際に持っている結果.</summary>
        public int result_ = -1;

        /// <summary>yorokobi.</summary>
        public const int EVENT_HAPPY = 0;

        /// <summary>ikari.</summary>
        public const int EVENT_UNHAPPY = 1;

        /// <summary>tokubetu.</summary>
        public const int EVENT_SPECIAL = 2;

        /// <summary>owari.</summary>
        public const int EVENT_END = 3;

        /// <summary>キャラクターが喜びのアニメーション時に使う ｙオフセット.</summary>
        private int[] EVENT_HAPPY_ANIME_OY = new int[] { 13, 11, 10, 9, 7, 6, 5, 4, 3, 2, 1, 0, 0, 0, 0, 0, 1, 1, 2, 3, 3, 2, 2, 1, 1, 0, 0 };

        /// <summary>キャラクターが怒りアニメーション時に使う ｙオフセット.</summary>
        private int[] EVENT_SAD_ANIME_OY = new int[] { 0, 0, 1, 1, 2, 2, 3, 4, 4, 5, 5, 6, 6, 7, 7, 6, 5, 4, 3, 2, 1, 1, 1, 2, 3 };

        /// <summary>
        /// Event ids parsed by MakeEvent from field 0 of each tab-separated entry; index i here
        /// pairs with eventTexts_[i], and both arrays get one slot per entry.
        /// </summary>
        private int[] eventIds_;
        /// <summary>
        /// Event text for the entry at the same index in eventIds_, taken from field 1 after
        /// splitting the entry on "&amp;".
        /// </summary>
        private string[] eventTexts_;

        /// <summary>ジングル.</summary>
        private int jingle_;

        /// <summary>セーブ状態.</summary>
        private int saveState_;

        /// <summary>ダイアログで使う画面表示フレーム数.</summary>
        private int[] anime_develFinish = new int[] {33,50,70,110,120,120,150,160,180};

        /// <summary>ダイアログで使う花束表示フレーム数.</summary>
        private int[] anime_strenFinish = new int[] { 33,50,70,110,120,120,150 };

        /// <summary>ダイアログで使う画面表示フレーム数.</summary>
        private int[] anime_getTable = new int[] { 5, 25 };

        /// <summary>
        /// Six rows per news page; the page-count formula in MakeNews writes its divisor as the
        /// literal 6, so editing this constant alone does not change that formula.
        /// </summary>
        private const int NEWS_LINES = 6; // newsに一度に詰め込む行数.

        /// <summary>表示するのに使う値1.</summary>
        public int arg1_;

        /// <summary>表示するのに使う値2.</summary>
        public int arg2_;

        private int inputFig_;

        /// <summary>ウエイトの長さ</summary>
        public int wait_;

        /// <summary>ニュースに顔を表示する有効時間.</summary>
        private const int EF_BOON_FALLTIME = 20;

        /// <summary>ニュースに顔を表示する顔の表示時間を数える.</summary>
        private const int EF_BOON_TIME = 8;

        /// <summary>ニュースの吹き出し時間.</summary>
        private const int EVENTMSG_ANIME_TIME = 60;

        /// <summary>お客さん出したら 要救助メッセージ. </summary>
        public int[] temp_paramArray;

        private Vector ary1;

        private Vector ary2;

        /// <summary>クラーク選択情報で使うデータ格納用clerkDataのインデックス.</summary>
        public int clerkData_index;

        /// <summary>ショップの情報が必要なので入れておく.</summary>
        public int job_index;

        /// <summary>メニュー情報が必要な場合はここにmenuplan_データを入れておく.</summary>
        public int mplan_index;

        /// <summary>メニュー情報が必要な場合はここにmenuplan_データを入れておく.</summary>
        public int furnitureSet_index;

        /// <summary>メニュー情報が必要な場合はここにmenuplan_データを入れておく.</summary>
        public int setMath_index;

        public int nowStore_index;
        public int menu_index;
        public int systemMsg_index;
        public int guest_index;
        public int recipe_index;




        /// <summary>メニューリーダー調整ダイアログで使うコマンドメニュー.</summary>
        public const int CP2_MENU  = 0;

        /// <summary>メニューリーダー調整ダイアログで使うコマンドキット.</summary>
        public const int CP2_KIT   = 1;

        /// <summary>メニューリーダー調整ダイアログで使うコマンドメニュー.</summary>
        public const int CP2_HALL  = 2;

        /// <summary>メニューリーダー調整ダイアログで使う材料選択.</summary>
        public const int CP2_SELE  = 3;



        /// <summary>商品開発ダイアログで使う店舗状態.</summary>
        public const int CP2_STBODY = 5;

        /// <summary>タイトル名.</summary>
        public const string HISHOKO_NAME = "上糸レス子";

        /// <summary>PUMPKIN名.</summary>
        public const string PUMPKIN_NAME = "ﾊﾟﾝﾌﾟｷﾝ商会";

        /// <summary>ADD_T_SIZE.</summary>
        public const int ADD_TSIZE = 30;

        /// <summary>商品情報館はプラスボタンは99がトップ.</summary>
        public const int MENUSET_TOPINDEX = 99;

        /// <summary> メニューグラフ表示に使う募集矩形位置.</summary>
        private const int MENUGRAPH_NUM = 8;

        /// <summary>メニューグラフ表示に使う項目位置.</summary>
        private int[][] MENUGRAPH_RECTPOS = new int[][] {
          new int[] {70, 78}, // 0.おいしさ.
          new int[] {105, 89}, // 1.いろどり.
          new int[] {117, 125}, // 2.引力度.
          new int[] {105, 159}, // 3.健康度.
          new int[] {70, 169}, // 4.楽しさ.
          new int[] {34, 159}, // 5.季節.
          new int[] {23, 125}, // 6.値段. 
          new int[] {34, 89}, // 7.材料の濃度.
        };

        /// <summary>メニューグラフの矩形左端顔アイコンを配置する場所.</summary>
        private int[][] MENUGRAPH_POINTPOS = new int[][] {
          new int[] {75, 90}, // 0.おいしさ.
          new int[] {103, 102}, // 1.いろどり.
          new int[] {115, 130}, // 2.引力度.
          new int[] {103, 158}, // 3.健康度.
          new int[] {75, 170}, // 4.楽しさ.
          new int[] {47, 158}, // 5.季節.
          new int[] {35, 130}, // 6.値段. 
          new int[] {47, 102}, // 7.材料の濃度.
          new int[] {75, 130}, // 8.なし.
        };

        /// <summary>
        /// Four unit offsets, one per axis direction, ordered negative y, positive x, positive y,
        /// negative x; each entry is a quarter turn from the previous one in that order.
        /// </summary>
        internal int[][] MENUGRAPH_OFF = new int[][] {
          new int[] {0, -1},
          new int[] {1, 0},
          new int[] {0, 1},
          new int[] {-1, 0},
        };

        /// <summary>ADDプラスボタンのサイズ.</summary>
        public int udArrowCnt;

        public const int UPARROW_ADDH = -10;

        public long touchInvalidTime_;

        /// <summary>Keyboard入力用ID.店ネーム.</summary>
        private const int KEYBOARDINPUT_ID_STORENAME = 1;

        /// <summary>キーボードフォーム.</summary>
        private KeyboardForm keyboard_;

        /// <summary>nowStoreのIndexのバックアップ保存.</summary>
        private int storeSelect_;

        /// <summary>ウエイト時間用定数.</summary>
        public const int C_WAIT = 15;

        /// <summary>クリアポイント画面の状態.初期化.</summary>
        public const int CLEARPOINT_MODE_INIT = 0;

        /// <summary>クリアポイント画面の状態.アルバイト名表示.</summary>
        public const int CLEARPOINT_MODE_NAME = 1;

        /// <summary>クリアポイント画面の状態.クリアポイント表示.</summary>
        public const int CLEARPOINT_MODE_CPOINT = 2;

        /// <summary>クリアポイント画面の状態.スコア表示.</summary>
        public const int CLEARPOINT_MODE_SCORE = 3;

        /// <summary>クリアポイント画面の状態.ハイスコア表示.</summary>
        public const int CLEARPOINT_MODE_HIGHSCORE = 4;

        /// <summary>クリアポイント画面の状態.再開処理.</summary>
        public const int CLEARPOINT_MODE_NEXT = 5;

        /// <summary>クリアポイント画面の状態.終了処理.</summary>
        public const int CLEARPOINT_MODE_RESULT = 6;

        /// <summary>クリアポイント画面の状態.終了.</summary>
        public const int CLEARPOINT_MODE_END = 7;

        /// <summary>クリアポイントの状態.</summary>
        public int clearPoint_mode;

        /// <summary>クリアポイント画面に使うカウント数.</summary>
        public int clearPoint_cnt;

        /// <summary>クリアポイント値.</summary>
        public int clearPoint_index;

        /// <summary>今回のスコア値.</summary>
        public long clearPoint_score;

        /// <summary>．ハイスコア値.</summary>
        public long clearPoint_highScore;

        /// <summary>ダイアログ表示している説明.なし.</summary>
        public const int ENEXPLAINSTATE_NONE = 0;

        /// <summary>ダイアログ表示している説明.MS変更通知.</summary>
        public const int ENEXPLAINSTATE_UPDATE = 1;

        /// <summary>新規ゲームで選ぶ業態の文字列.</summary>
        private string[] NEWGAME_BFORM_STR = new string[] { "和食メイン", "中華メイン", "洋食メイン", "軽食メイン" };

        /// <summary>
        /// Allocated at declaration, so unlike ary1 and ary2 it is already non-null on a freshly
        /// constructed form.
        /// </summary>
        private Vector getGuestMem_v = new Vector();

        /// <summary>デフォルトコンストラクタ.</summary>
public SubForm() : base(4) {
            // type_ is not assigned here, so it keeps its default 0, the TYPE_TALK value, until a
            // factory sets the real kind; every factory that uses this constructor assigns type_
            // afterwards.
            this.untilActiveHide_ = true;
            // 200 is the starting value in all four constructors; each constructor assigns it
            // itself instead of chaining, so a new constructor has to repeat this and the
            // untilActiveHide_ assignment to match the others.
            this.udArrowCnt = 200;
        }

        /// <summary>引数ありのコンストラクタ.</summary>
        /// <param name="type">フォームタイプ.</param>
        public SubForm(int type) : base(4)
        {
            // This constructor fixes the kind up front, so factories such as MakeWait and
            // MakeSystemDialog need no later type_ assignment.
            this.type_ = type;
            this.select_ = 0;
            this.untilActiveHide_ = true;

            this.udArrowCnt = 200;

        }

        /// <summary>引数ありのコンストラクタ.</summary>
        /// <param name="type">フォームタイプ.</param>
        /// <param name="value1">int level.</param>
        public SubForm(int type, int value1) : base(4)
        {
            this.type_ = type;
            this.select_ = 0;
            this.untilActiveHide_ = true;
            // value1_ is stored for every type; the check below gives it a second meaning only for
            // the two store action forms.
            this.value1_ = value1;

            // Only TYPE_STORE_DATA_ACTION and TYPE_STORE_NONE_ACTION copy value1 into
            // storeSelect_, the field described as a backup of the current store index; for any
            // other type storeSelect_ stays at 0.
            if (type == TYPE_STORE_DATA_ACTION || type == TYPE_STORE_NONE_ACTION)
            {
                this.storeSelect_ = value1;
            }

            this.udArrowCnt = 200;
        }

        /// <summary>引数ありのコンストラクタ.</summary>
        /// <param name="type">フォーム種別.</param>
        /// <param name="x">x座標.</param>
        /// <param name="y">y座標.</param>
        public SubForm(int type, int x, int y) : base(4)
        {
            this.type_ = type;
            // The position is stored as given; InitDialog would overwrite x_ and y_ with 0 if it
            // were later called on this form.
            this.x_ = x;
            this.y_ = y;
            this.select_ = 0;
            this.untilActiveHide_ = true;
            this.udArrowCnt = 200;
        }

        public override string ToString()
        {
             // Builds a debug string from the type and the two error fields; with those untouched
             // a plain dialog reads "SubForm:1,,0", since err_method starts empty and err_line at
             // zero.
             return "SubForm:" + this.type_ + "," + this.err_method + "," + this.err_line;
        }

        /// <summary>
        /// ダイアログのコンストラクタ.
        /// </summary>
        /// <param name="text">表示するメッセージ.</param>
        /// <param name="buttons">表示する選択肢.</param>
        public void InitDialog(string text, string buttons)
        {
            // Position and selection are reset on every call, so a selection made before
            // InitDialog is lost; callers that want a default choice set select_ afterwards, as
            // the three-argument MakeDialog does.
            this.x_ = 0;
            this.y_ = 0;
            this.select_ = 0;
            this.text_ = text;

            // An empty button string is replaced by a single default label, so a caller passing
            // string.Empty still gets a dialog with one button to close it.
            if (java.lang.StringEx.Length(buttons) == 0)
            {
                buttons = "了解";
            }

            // Tab is the separator: BUTTONSTR_HAI_IIE yields two labels at indices 0 and 1, and
            // select_ starts at 0, the first label.
            this.selectButtons_ = kairo.unity.util.StringUtil.Split(buttons, "\t");
        }

        /// <summary>
        /// ダイアログのコンストラクタ.
        /// </summary>
        /// <param name="text">表示するメッセージ.</param>
        /// <param name="buttons">表示する選択肢.</param>
        public void InitUpdateDialog(string text, string buttons)
        {
            // Resets position and selection the same way InitDialog does, so the same ordering
            // rule for select_ applies.
            this.x_ = 0;
            this.y_ = 0;
            this.select_ = 0;
            this.text_ = text;
            // The incoming buttons argument is overwritten by one fixed label before splitting;
            // that label contains no tab, so the update dialog gets exactly one button whatever
            // the caller passes.
            buttons = "前往更新";
            this.selectButtons_ = kairo.unity.util.StringUtil.Split(buttons, "\t");
        }

        /// <summary>
        /// ダイアログのコンストラクタ.
        /// </summary>
        /// <param name="text">表示するメッセージ.</param>
        /// <param name="buttons">表示する選択肢.</param>
        public static SubForm MakeDialog(string text, string buttons)
        {
            // Starts from the default constructor, so type_ must be assigned explicitly; 1 equals
            // TYPE_DIALOG.
            SubForm localSubForm = new SubForm();
            localSubForm.type_ = 1;

            // InitDialog does not touch type_, which lets wrappers such as MakeNoMymenu change the
            // type after this returns while keeping the text and buttons.
            localSubForm.InitDialog(text, buttons);

            return localSubForm;
        }

        /// <summary>
        /// 選択肢無しダイアログのコンストラクタ.
        /// </summary>
        /// <param name="text">表示するメッセージ.</param>
        public static SubForm MakeDialog(string text)
        {
            // Passing an empty button string makes InitDialog substitute its single default label,
            // giving a one-button message box.
            SubForm localSubForm = MakeDialog(text, string.Empty);

            return localSubForm;
        }

        public static SubForm MakeUpdateDialog(string text)
        {
            SubForm localSubForm = new SubForm();
            // Unlike MakeDialog, the type here is TYPE_UPDATE_DIALOG, and the empty string passed
            // on the next line is ignored because InitUpdateDialog supplies its own label.
            localSubForm.type_ = TYPE_UPDATE_DIALOG;            
            localSubForm.InitUpdateDialog(text,string.Empty);

            return localSubForm;
        }

        /// <summary>
        /// ダイアログのコンストラクタ.
        /// </summary>
        /// <param name="text">表示するメッセージ.</param>
        /// <param name="buttons">表示する選択肢.</param>
        /// <param name="defaultSelect">デフォルトの選択肢.</param>
        public static SubForm MakeDialog(string text, string buttons, int defaultSelect)
        {
            // MakeDialog has already run InitDialog, which zeroed select_; assigning defaultSelect
            // after that call is what makes it stick. Example: defaultSelect 1 with
            // BUTTONSTR_HAI_IIE preselects the second label.
            SubForm localSubForm = MakeDialog(text, buttons);
            // The value is stored without being compared to the number of labels.
            localSubForm.select_ = defaultSelect;

            return localSubForm;
        }

        /// <summary>
        /// 選択肢無しダイアログのコンストラクタ.
        /// </summary>
        /// <param name="text">表示するメッセージ.</param>
        public static SubForm MakeNoMymenu(string text)
        {
            // Reuses the two-label dialog setup, then changes type_ from 1 to 19, the
            // TYPE_NO_MYMENU value; text and buttons stay as MakeDialog set them.
            SubForm localSubForm = MakeDialog(text, BUTTONSTR_HAI_IIE);
            localSubForm.type_ = 19;

            return localSubForm;
        }

        /// <summary>
        /// SubForm を生成する.
        /// 時間経過を調べるための空のフォーム.メニューフォーム持っているときに使う.
        /// </summary>
        /// <param name="wait">ウエイトの長さ.</param>
        /// <returns>ウエイトフォーム.</returns>
        public static SubForm MakeWait(int wait)
        {
            // 16 is TYPE_WAIT; the form gets no text or buttons, only the wait_ length passed in.
            return new SubForm(16) { wait_ = wait };
        }

        /// <summary>
        /// システムメッセージダイアログを作成する.
        /// </summary>
        /// <param name="msg_id">メッセージID.</param>
        /// <param name="arg">置き換えようの文字列.</param>
        public static SubForm MakeSystemDialog(int msg_id, string arg)
        {
            // 21 is TYPE_DIALOG_SYSTEM; msg_id indexes systemMsgs_ directly, so it must be a valid
            // index into that array.
            SubForm localSubForm = new SubForm(21);
            localSubForm.text_ = AppData.GetInstance().systemMsgs_[msg_id];

            // A null arg leaves the stored message unchanged; any non-null string, an empty one
            // included, goes through StringUtil.Replace.
            if (arg != null)
            {
                localSubForm.text_ = kairo.unity.util.StringUtil.Replace(localSubForm.text_, arg);
            }

            return localSubForm;
        }

        /// <summary>
        /// 台詞フォーム.
        /// </summary>
        /// <param name="msgId">台詞ファイルのID.</param>
        /// <param name="arg">置き換えようの文字列.</param>
        public static SubForm MakeTalkForm(int msgId, string arg)
        {
            AppData localAppData = AppData.GetInstance();
            
            // Each talk entry is a tab-separated record: field 0 is the character index, field 1
            // the follow-up index, and every later field is one page of dialogue.
            string talk = AppData.talks_[msgId];

            // When En() is true, two specific entries get a currency amount formatted by YEN
            // before arg is applied: entry 216 with amount 4000 and unit 円, entry 367 with amount
            // 25 and unit 万円. Other entries skip this step.
            if (En())
            {
                if (msgId == 216) // 円
                {
                    talk = StringUtil.Replace(talk, MyFormBase.YEN("円", 4000L));
                }
                else if (msgId == 367) // 万円
                {
                    talk = StringUtil.Replace(talk, MyFormBase.YEN("万円", 25L));
                }
            }

            // The caller's arg is substituted after any currency insertion, so for entries 216 and
            // 367 the currency text goes in first.
            if (arg != null)
            {
                talk = StringUtil.Replace(talk, arg);
            }

            // Example: "3\t-1\tA\tB" gives humanCharaIndex_ 3, nextIndex_ -1 and two pages "A" and
            // "B". The record needs at least three fields with the first two parseable as ints;
            // with only two fields textAry_ is empty and textAry_[0] below throws.
            string[] parts = StringUtil.Split(talk, "\t");
            int humanCharaIndex_ = JInteger.ParseInt(parts[0]);

            SubForm localSubForm = new SubForm();
            // talkArg_ keeps the original argument even though the pages already have it
            // substituted.
            localSubForm.talkArg_ = arg;
            localSubForm.type_ = 0;
            localSubForm.x_ = 0;
            localSubForm.y_ = 0;
            localSubForm.select_ = 0;
            localSubForm.humanCharaIndex_ = humanCharaIndex_;
            localSubForm.nextIndex_ = JInteger.ParseInt(parts[1]);
            localSubForm.textAry_ = new string[parts.Length - 2];
            // Copies parts.Length - 2 entries starting at source index 2, so textAry_[0] is the
            // third field of the record.
            JSystem.Arraycopy(parts, 2, localSubForm.textAry_, 0, parts.Length - 2);

            // textIdx_ names the page currently in the layout; it starts at 0 to match the SetText
            // call below.
            localSubForm.textIdx_ = 0;

            // Text box of 172x60 with line spacing 4 and colour RGB 37,35,54; the other
            // MakeTalkForm overload repeats exactly these settings, so the two have to be edited
            // together to keep talk windows alike.
            localSubForm.textLay_ = new TextLayout();
            localSubForm.textLay_.SetSize(172, 60);
            localSubForm.textLay_.SetSpeed(3000);
            localSubForm.textLay_.SetColor(Graphics.GetColorOfRGB(37, 35, 54));
            localSubForm.textLay_.SetLineSpace(4);
            // Only the first page is handed to the layout here; this factory loads no later pages.
            localSubForm.textLay_.SetText(localSubForm.textAry_[localSubForm.textIdx_]);

            return localSubForm;
        }

        /// <summary>台詞フォーム.</summary>
        /// <param name="characterIndex">キャラクタのIndex.</param>
        /// <param name="text">表示するメッセージ.</param>
        /// <param name="arg">置き換えようの文字列.</param>
        public static SubForm MakeTalkForm(int characterIndex, string text, string arg)
        {
            // Same result as the id-based overload except the text is supplied directly and
            // carries no index fields, so every tab-separated part becomes a page.
            if (arg != null)
            {
                text = kairo.unity.util.StringUtil.Replace(text, arg);
            }

            SubForm localSubForm = new SubForm();
            localSubForm.talkArg_ = arg;
            localSubForm.type_ = 0;
            localSubForm.x_ = 0;
            localSubForm.y_ = 0;
            localSubForm.select_ = 0;
            localSubForm.humanCharaIndex_ = characterIndex;
            // -1 is stored as the follow-up index, where the id-based overload reads it from field
            // 1 of the talk record.
            localSubForm.nextIndex_ = -1;
            // Split on tabs: "A\tB" yields two pages; textAry_[0] below requires the split to
            // produce at least one element.
            localSubForm.textAry_ = kairo.unity.util.StringUtil.Split(text, "\t");
            localSubForm.textIdx_ = 0;
            localSubForm.textLay_ = new TextLayout();
            localSubForm.textLay_.SetSize(172, 60);
            localSubForm.textLay_.SetSpeed(3000);
            localSubForm.textLay_.SetColor(Graphics.GetColorOfRGB(37, 35, 54));
            localSubForm.textLay_.SetLineSpace(4);
            localSubForm.textLay_.SetText(localSubForm.textAry_[localSubForm.textIdx_]);

            return localSubForm;
        }

        /// <summary>
        /// イベントを取得するダイアログのコンストラクタ.
        /// </summary>
        /// <param name="var_event">表示するメッセージ.</param>
        /// <param name="arg">置き換えようの文字列.</param>
        /// <param name="eventMsgId">最大３つ分のイベントからidを取り出すのに使う.</param>
        public static SubForm MakeEvent(string var_event, string arg, int eventMsgId)
        {
            // When Jp() is true, arg is always substituted. Otherwise event messages 69 to 72 get
            // a YEN-formatted amount with unit 万円 read from SP_MONEY at index eventMsgId - 69,
            // range 0 to 3, and arg is not used for them; every other id substitutes arg. Example:
            // eventMsgId 71 reads SP_MONEY[2].
            if (MyFormBase.Jp())
            {
                var_event = kairo.unity.util.StringUtil.Replace(var_event, arg);
            }
            else
            {
              if (eventMsgId == 69 || eventMsgId == 70 ||
                eventMsgId == 71 || eventMsgId == 72) {
                var_event = kairo.unity.util.StringUtil.Replace(var_event, MyFormBase.YEN("万円", SP_MONEY[eventMsgId - 69]));
              } else {
                var_event = kairo.unity.util.StringUtil.Replace(var_event, arg);
              }
            }

            // Each tab-separated entry becomes one event, and both arrays below are sized to the
            // entry count.
            string[] arrayOfString1 = StringUtil.Split(var_event, "\t");

            SubForm localSubForm = new SubForm();

            localSubForm.eventIds_ = new int[arrayOfString1.Length];
            localSubForm.eventTexts_ = new string[arrayOfString1.Length];

            for (int i = 0; i < arrayOfString1.Length; i++)
            {
                // Every entry must be "id&text": field 0 parses as the int id and field 1 becomes
                // the text. Example: "5&X" gives id 5 and text "X"; an entry without "&" leaves no
                // index 1 to read.
                string[] arrayOfString2 = StringUtil.Split(arrayOfString1[i], "&", false, false, false);

                localSubForm.eventIds_[i] = JInteger.ParseInt(arrayOfString2[0]);
                localSubForm.eventTexts_[i] = arrayOfString2[1];
            }

            // 11 is TYPE_EVENT; position and selection are set here because this factory uses the
            // default constructor.
            localSubForm.type_ = 11;
            localSubForm.x_ = 0;
            localSubForm.y_ = 0;
            localSubForm.select_ = 0;

            return localSubForm;
        }

        /// <summary>ニュースを出すフォーム.</summary>
        /// <param name="id">ニュースのID.</param>
        /// <param name="arg">置き換えようの文字列.</param>
        public static SubForm MakeNews(int id, string arg)
        {
            AppData localAppData = AppData.GetInstance();
            
            // 引数を文字列に埋め込む.
            string orgText = localAppData.newsTexts_[id];
            // arg is embedded into the raw news text first, and the "<po=m>" tag is then replaced
            // with an empty string so it never reaches the layout.
            string text = StringUtil.Replace(orgText, arg);
            text = StringUtil.Replace(text, "<po=m>", string.Empty);

            SubForm localSubForm = new SubForm();
            // 15 is TYPE_NEWS; name_ and text_ come from the same id in newsTitles_ and
            // newsTexts_.
            localSubForm.type_ = 15;
            localSubForm.x_ = 0;
            localSubForm.y_ = 0;
            localSubForm.select_ = 0;
            localSubForm.name_ = localAppData.newsTitles_[id];
            localSubForm.text_ = text;
            // Uses the two-argument TextLayout constructor, unlike the talk forms, and a 159x106
            // box.
            localSubForm.textLay_ = new TextLayout(false, true);
            localSubForm.textLay_.SetSize(159, 106);
            localSubForm.textLay_.SetColor(Graphics.GetColorOfRGB(37, 35, 54));

            // When TH() is true the spacing is 8 instead of 6, which makes the laid-out text
            // taller and can raise the page count computed below.
            int lineSpace = MyFormBase.TH() ? 8 : 6;
            localSubForm.textLay_.SetLineSpace(lineSpace);
            localSubForm.textLay_.SetText(text);
            // The height is read only after SetText and Flush, so the page count below is based on
            // the text set just above.
            localSubForm.textLay_.Flush();
            // Reading starts at the first page.
            localSubForm.page_ = 0;

            // GetHeight plus 6, integer-divided by 18, gives a row count; adding 5 and dividing by
            // 6 rounds that up to whole pages of six rows. Example: height 84 gives 90/18 = 5 rows
            // and (5+5)/6 = 1 page; height 120 gives 7 rows and 12/6 = 2 pages; height 0 gives 0
            // rows and 5/6 = 0 pages.
            localSubForm.pagesNum_ = ((localSubForm.textLay_.GetHeight() + 6) / 18 + 5) / 6;

            return localSubForm;
        }
    }
}
