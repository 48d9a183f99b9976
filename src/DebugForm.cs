/*
 * Implements a debug screen with three modes: parameters, game parameters and windows. Init builds
 * lookup lists from app data, creates three Human objects and copies the current store's layout
 * roots. Each Update lets held keys change the two shared test values, cycles the mode on a key
 * pulse, and hands the frame to that mode's update method.
 */
using kairo;
using kairo.unity;
using kairo.unity.m3d4.util3d;
using kairo.unity.util;
using main;

namespace form
{
	public partial class DebugForm : MyFormBase
	{
		private const int MODE_PARAM = 0;
		
		private const int MODE_GAMEPARAM = 1;

		private const int MODE_WINDOW = 2;

		private int CH_ID_ANIME = 1;
		
		private int CH_ID_OBJECT_C = 1;
		
		private int CH_ID_TRAYUPDOWN = 1;
		
		/// <summary>
		/// Sized to match the first row of Human.IDLE_PARAM.
		/// </summary>
		private int[] idle_p = new int[game.Human.IDLE_PARAM[0].Length];
		
		private float CH_ID_SPEED = 200.0f;
		
		private int[] CH_ID_LAYOUT = new int[3];
		public int fukiIndex_;

		internal string[] on_off = { "off", "on", "on2" };

		/// <summary>
		/// Four direction suffixes, in order: upper right, lower right, lower left, upper left.
		/// </summary>
		private string[] direct_name = { ":右上", ":右下", ":左下", ":左上" };

		private string temp_directName = string.Empty;

		private data.PlayerData p_data;

		private int select_;

		private int state_;

		private const int PAGEOFF_PARAM = 3, PAGEOFF_ANIME = 14;

		private const int ELEMENT_MAX = 25;

		private int CH_ID_CUSTOMER, CH_ID_CLERK, CH_ID_CLERK_JOB, CH_ID_CLERK_JOBINFO, CH_ID_MOTION, CH_ID_BACK, CH_ID_OBJECT, CH_ID_CHIPMODEL_DEPATH;
		
		private int CH_ID_MOTION_C, CH_ID_MOTION_CK, CH_ID_OBJECT_CK, CH_ID_MAPCHIP_CHA_OFF, CH_ID_ADVERTISE, CH_ID_VIRTUALTIME;
		
		private java.util.Vector furnitureSet_v;

		private int FUNITURESET_SELECT;
		
		private int IDLE_MODE, CH_ID_SELECTMAP;
		
		private int ch_bgmIndex, ch_seIndex;
		
		private int guest_index;
		
		private int guest_script_index;
		
		private java.util.Vector layout_v;
		
		private int CH_ID_ALLFIND_CLERK, CH_ID_ALLFIND_FSET, CH_ID_ALLFIND_FS, CH_ID_ALLFIND_FS_TRESURE, CH_ID_ALLFIND_MENU, CH_ID_ALLFIND_FOOD, CH_ID_ALLFIND_JOB, CH_ID_ALLFIND_GUEST;
		
		private int CH_ID_MPLAN, CH_ID_RECIPE, CH_ID_GUESTALL100, CH_ID_CLERK_STRENGTH, CH_ID_ALLMENUSET_STOCK0, CH_ID_CHMAPCHIP;
		
		private int CH_ID_STOREINDEX, CH_ID_STOREINDEX_EXTEND, CH_ID_STOREINDEX_REMOVE, CH_ID_STORE_TABLECLERK_FULL;
		
		public int viewWidth_;
		
		public int viewHeight_;
		
		private int WIN_CLERKINDEX, WIN_MENUINDEX, WIN_TABLE_INDEX, WIN_GUEST_INDEX;

		private game.Human human;

		private game.Human clerk;

		private game.Human kitchen;

		private kairo.unity.m3d4.util3d.Vector3D temp_gPos = new kairo.unity.m3d4.util3d.Vector3D();

		private kairo.unity.m3d4.util3d.Vector3D temp_sPos = new kairo.unity.m3d4.util3d.Vector3D();

		private int[] temp_dispSPos = new int[2];
		
		public int mode;

		public DebugForm() : base(5)
		{
		}

		
		public override bool Init()
		{
			base.Init();
			this.p_data = data.PlayerData.GetInstance();
			base.canvas_.DecideKeyState();
			base.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[2], null, null);
			state_ = 0;
			viewWidth_ = view_.GetGameWidth();
			viewHeight_ = view_.GetGameHeight();
			mode = MODE_PARAM;
			furnitureSet_v = new java.util.Vector();
			// Entry 0 is -1, followed by every furniture-set index, so the list has one more entry
			// than furnitureSet_; with three sets it holds -1, 0, 1, 2.
			furnitureSet_v.AddElement(new java.lang.JInteger(-1));
			for (int i = 0; i < apdat_.furnitureSet_.Length; i++)
			{
				furnitureSet_v.AddElement(new java.lang.JInteger(i));
			}
			human = new game.Human();
			clerk = new game.Human();
			kitchen = new game.Human();
			// The three Humans get distinct first arguments, 1000 to 1002.
			human.Init(1000, 0, 0, 0, 0);
			clerk.Init(1001, 0, 1, 1, 0);
			kitchen.Init(1002, 0, 1, 2, 0);
			{
				// Indexes now_store with the app's current store index, so that store must already
				// exist; its floor, wall and regi roots fill CH_ID_LAYOUT in that order.
				data.Store c0 = p_data.now_store[apdat_.GetNowStoreIndex()];
				CH_ID_LAYOUT[0] = c0.root_floor_;
				CH_ID_LAYOUT[1] = c0.root_wall_;
				CH_ID_LAYOUT[2] = c0.root_regi_;
			}
			layout_v = new java.util.Vector();
			for (int i = 0; i < 3; i++)
			{
				java.util.Vector layouts = new java.util.Vector();
				for (int j = 0; j < apdat_.layout_.Length; j++)
				{
					// Addition binds tighter than shift, so the mask is 1 << (i + 1): 2, 4 and 8
					// for i = 0, 1, 2. Each layout goes into every list whose bit it has.
					if (BitUtil.Check(apdat_.layout_[j].flag_, 1 << i + 1))
					{
						layouts.AddElement(apdat_.layout_[j]);
					}
				}
				layout_v.AddElement(layouts);
			}
			state_ = 23;
			mode = MODE_PARAM;
			state_ = 23;
			select_ = 0;
			return true;
		}

		
		public override bool Finish()
		{
			return true;
		}

	public override bool Update()

	{

		// A held key repeats, so TEST_VALUE1 keeps changing while key 128 or 256 is down; keys 16
		// and 32 do the same for TEST_VALUE2.
		if (canvas_.CheckKeyRepeat(128))

		{

			game.Test.TEST_VALUE1--;

		}

		if (canvas_.CheckKeyRepeat(256))

		{

			game.Test.TEST_VALUE1++;

		}

		if (canvas_.CheckKeyRepeat(16))

		{

			game.Test.TEST_VALUE2--;

		}

		if (canvas_.CheckKeyRepeat(32))

		{

			game.Test.TEST_VALUE2++;

		}

		if (canvas_.CheckKeyPulse(1))

		{

			// Cycles 0, 1, 2, 0. Resetting state_ and select_ starts each mode at its first step
			// and item.
			mode = (mode + 1) % 3;

			state_ = 0;

			select_ = 0;

		}

		if (mode == MODE_PARAM)

		{

			Update_param();

		}

		else if (mode == MODE_GAMEPARAM)

		{

			Update_gameParam();

		}

		else if (mode == MODE_WINDOW)

		{

			Update_window();

		}

		return true;

	}

		/// <summary>
		/// These fields are static, so their values persist across every DebugForm instance.
		/// </summary>
		public static int ch_talks, ch_eventMsgs, ch_elements, ch_menuExplain, ch_foodExplain, ch_menuParamMax, ch_popUp, flg_loadCheck;
	}
}
