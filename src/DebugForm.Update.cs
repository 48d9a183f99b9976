/*
 * Handles input and drawing for a debug screen with three modes: parameter preview, game cheats
 * and test windows. Each Update_ method uses MoveCursor to choose a row with UP/DOWN and to get a
 * LEFT/RIGHT step, then passes that step to the mode's row function (ParamValue, GameParam or
 * WindowValue). A row function both applies a change and returns the row's display text. Draw
 * calls the same functions with add 0 or apply false to get the text only. The chosen indices live
 * in the CH_ID_*, WIN_*, select_ and state_ fields and persist between frames.
 */
using kairo.unity.ui;

namespace form
{
	public partial class DebugForm : MyFormBase
	{
		/// <summary>
		/// Same masks as the host's key names; KEY_FIRE equals the "ok" key.
		/// </summary>
		private const int KEY_LEFT = 0x10000, KEY_UP = 0x20000, KEY_RIGHT = 0x40000, KEY_DOWN = 0x80000, KEY_FIRE = 0x100000;

		/// <summary>
		/// Draw indexes this by mode, so its order must follow the mode values.
		/// </summary>
		private static readonly string[] MODE_NAMES = { "パラメータ", "ゲーム", "ウィンドウ" };

		/// <summary>
		/// Row i is handled by case i of ParamValue; the last entry, SE, falls to its default case.
		/// </summary>
		private static readonly string[] PARAM_NAMES = { "客", "店員", "職業", "持ち場", "モーション", "向き", "床", "壁", "レジ", "表示する店", "BGM", "SE" };

		/// <summary>
		/// Row i matches case i of GameParam and entry i of its done array, which holds exactly 19
		/// entries. The last row, virtual time, is handled by the default case.
		/// </summary>
		private static readonly string[] GAMEPARAM_NAMES = { "全店員発見", "全テーブル発見", "全食材探し場所", "全メニュー", "全食材", "全職業", "全客層", "全経営計画", "全レシピ", "お金+100万",
			"全お宝発見", "全客層の評価100", "店員の能力アップ", "ﾒﾆｭｰの在庫0", "店舗", "店舗を拡張", "店舗を撤去", "ﾃｰﾌﾞﾙと店員を満たす", "仮想時間" };

		/// <summary>ゲームのチートの行: 店舗を選ぶ行 (LEFT/RIGHT で持っている店を選ぶ).</summary>
		private const int ROW_STOREINDEX = 14;

		private static readonly string[] WINDOW_NAMES = { "ウィンドウ", "店員", "メニュー", "テーブル", "客" };

		/// <summary>パラメータ: UP/DOWN で選び, LEFT/RIGHT で値を変える.</summary>
		void Update_param()
		{
			// add is nonzero only when exactly one of LEFT or RIGHT fired this frame.
			int add = MoveCursor(PARAM_NAMES.Length);
			if (add != 0)
			{
				ParamValue(select_, add);
			}
		}

		/// <summary>ゲームのチート: UP/DOWN で選び, OK で実行する. 店舗の行は LEFT/RIGHT で店を選ぶ.</summary>
		void Update_gameParam()
		{
			// The LEFT/RIGHT step is dropped here. On the store row, the index is passed through
			// SelectMoveStoreIndex every frame and replaced by its result.
			MoveCursor(GAMEPARAM_NAMES.Length);
			if (select_ == ROW_STOREINDEX)
			{
				CH_ID_STOREINDEX = p_data.SelectMoveStoreIndex(CH_ID_STOREINDEX);
			}
			if (canvas_.CheckKeyPulse(KEY_FIRE))
			{
				// Runs the selected row with apply set; the returned text is not used here.
				GameParam(select_, true);
			}
		}

		/// <summary>テストウインドウ: 種類と添字を選び, OK で開く.</summary>
		void Update_window()
		{
			int add = MoveCursor(WINDOW_NAMES.Length);
			if (add != 0)
			{
				WindowValue(select_, add);
			}
			if (canvas_.CheckKeyPulse(KEY_FIRE))
			{
				// state_ is the window type chosen on row 0, which WindowValue keeps between 0 and
				// TYPE_STORE_DATA_ACTION. The store index is the current one, not one chosen on a
				// row.
				SubForm win = new SubForm(state_);
				win.clerkData_index = WIN_CLERKINDEX;
				win.menu_index = WIN_MENUINDEX;
				win.setMath_index = WIN_TABLE_INDEX;
				win.guest_index = WIN_GUEST_INDEX;
				win.nowStore_index = apdat_.GetNowStoreIndex();
				apdat_.Push(win);
			}
		}

		/// <summary>今のモードの行 (名前, 値, カーソル) と, パラメータのときは人物の見本を描く.</summary>
		public override void Draw(Graphics g)
		{
			string[] names = mode == MODE_PARAM ? PARAM_NAMES : mode == MODE_GAMEPARAM ? GAMEPARAM_NAMES : WINDOW_NAMES;
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
			g.FillRect(0, 0, viewWidth_, viewHeight_);
			g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			g.DrawString("DEBUG " + MODE_NAMES[mode], 4, 4, 1);
			for (int i = 0; i < names.Length; i++)
			{
				int y = 24 + i * 14;
				// Draw passes add 0 and apply false, so nothing is applied. The Wrap assignments
				// in ParamValue and WindowValue leave in-range values unchanged.
				string value = mode == MODE_PARAM ? ParamValue(i, 0) : mode == MODE_GAMEPARAM ? GameParam(i, false) : WindowValue(i, 0);
				g.DrawString((i == select_ ? "> " : "  ") + names[i], 4, y, 1);
				g.DrawString(value, viewWidth_ - 4, y, 4);
			}
			if (mode == MODE_PARAM)
			{
				// The two previews use the customer, clerk, motion, direction, job info and job
				// chosen on the parameter rows.
				game.HumanManager.Draw_human(g, human, 60, 260, apdat_.guest_[CH_ID_CUSTOMER].id_, CH_ID_MOTION, CH_ID_BACK, false, null, 0);
				game.HumanManager.Draw_clerk(g, clerk, 120, 260, apdat_.clerkData_[CH_ID_CLERK].id_, CH_ID_MOTION, CH_ID_BACK, CH_ID_CLERK_JOBINFO, false, apdat_.job_[CH_ID_CLERK_JOB]);
			}
		}

		/// <summary>戻るで閉じ, UP/DOWN でカーソルを動かし, LEFT/RIGHT の向き (-1, 0, 1) を返す.</summary>
		int MoveCursor(int rowNum)
		{
			if (apdat_.IsPushSoftLabel(2))
			{
				// Pop does not end this call; the cursor keys below are still read in the same
				// frame.
				Pop();
			}
			if (canvas_.CheckKeyRepeat(KEY_UP))
			{
				// Adding rowNum - 1 instead of subtracting 1 keeps the operand non-negative so %
				// wraps. With 12 rows, 0 becomes (0 + 11) % 12 = 11.
				select_ = (select_ + rowNum - 1) % rowNum;
			}
			if (canvas_.CheckKeyRepeat(KEY_DOWN))
			{
				// With 12 rows, 11 becomes 0.
				select_ = (select_ + 1) % rowNum;
			}
			return (canvas_.CheckKeyRepeat(KEY_RIGHT) ? 1 : 0) - (canvas_.CheckKeyRepeat(KEY_LEFT) ? 1 : 0);
		}

		static int Wrap(int value, int num)
		{
			// C# % keeps the sign of the left operand, so the inner % can be negative. Adding num
			// and taking % again brings it into 0..num-1: Wrap(-1, 5) = (-1 + 5) % 5 = 4. A num of
			// 0, as with an empty array, throws DivideByZeroException.
			return (value % num + num) % num;
		}

		/// <summary>パラメータの行 row の値を add だけ変え (床/壁/レジ・表示する店・音はその場で反映), 表示する文字を返す.</summary>
		string ParamValue(int row, int add)
		{
			switch (row)
			{
			case 0:
				CH_ID_CUSTOMER = Wrap(CH_ID_CUSTOMER + add, apdat_.guest_.Length);
				return apdat_.guest_[CH_ID_CUSTOMER].name_;
			case 1:
				CH_ID_CLERK = Wrap(CH_ID_CLERK + add, apdat_.clerkData_.Length);
				return apdat_.clerkData_[CH_ID_CLERK].name_;
			case 2:
				CH_ID_CLERK_JOB = Wrap(CH_ID_CLERK_JOB + add, apdat_.job_.Length);
				return apdat_.job_[CH_ID_CLERK_JOB].name_;
			case 3:
				CH_ID_CLERK_JOBINFO = Wrap(CH_ID_CLERK_JOBINFO + add, data.ClerkData.JOBINFO_STR.Length);
				return data.ClerkData.JOBINFO_STR[CH_ID_CLERK_JOBINFO];
			case 4:
				// Motion is kept at 0 or above; no upper bound is applied here.
				CH_ID_MOTION = System.Math.Max(0, CH_ID_MOTION + add);
				return CH_ID_MOTION.ToString();
			case 5:
				CH_ID_BACK = Wrap(CH_ID_BACK + add, direct_name.Length);
				return direct_name[CH_ID_BACK];
			case 6:
			case 7:
			case 8:
				// CH_ID_LAYOUT は {床, 壁, レジ}, layout_v は {床, レジ, 壁} の順
				int k = row - 6;
				// Trace: floor (row 6, k 0) reads element 0, wall (row 7, k 1) reads element 2,
				// and register (row 8, k 2) reads element 1.
				java.util.Vector layouts = (java.util.Vector)layout_v.ElementAt(k == 0 ? 0 : 3 - k);
				if (add != 0 && layouts.Size() > 0)
				{
					int j = 0;
					// Finds the position of the current root index. If none matches, j ends at
					// Size and Wrap moves on from there: with 4 layouts and add 1, j = 4 becomes
					// 1.
					while (j < layouts.Size() && ((data.Layout)layouts.ElementAt(j)).root_index_ != CH_ID_LAYOUT[k])
					{
						j++;
					}
					CH_ID_LAYOUT[k] = ((data.Layout)layouts.ElementAt(Wrap(j + add, layouts.Size()))).root_index_;
					// On any change all three layout ids are written to the current store, then
					// the whole game screen is redrawn.
					data.Store store = p_data.now_store[apdat_.GetNowStoreIndex()];
					store.root_floor_ = CH_ID_LAYOUT[0];
					store.root_wall_ = CH_ID_LAYOUT[1];
					store.root_regi_ = CH_ID_LAYOUT[2];
					apdat_.frmGame_.SetAllDraw();
				}
				return CH_ID_LAYOUT[k].ToString();
			case 9:
				if (add != 0)
				{
					// Steps from the current store, not from the previous CH_ID_SELECTMAP. When
					// the slot reached is empty, the map stays and the text still shows the
					// current store.
					CH_ID_SELECTMAP = Wrap(apdat_.GetNowStoreIndex() + add, p_data.now_store.Length);
					if (p_data.now_store[CH_ID_SELECTMAP] != null)
					{
						apdat_.ChangeMap(CH_ID_SELECTMAP);
						apdat_.frmGame_.SetAllDraw();
					}
				}
				return (apdat_.GetNowStoreIndex() + 1) + "号店";
			case 10:
				if (add != 0)
				{
					ch_bgmIndex = System.Math.Max(0, ch_bgmIndex + add);
					apdat_.PlayBgm(ch_bgmIndex);
				}
				return ch_bgmIndex.ToString();
			// Covers row 11 (SE) and any higher row.
			default:
				if (add != 0)
				{
					ch_seIndex = System.Math.Max(0, ch_seIndex + add);
					apdat_.PlaySe(ch_seIndex);
				}
				return ch_seIndex.ToString();
			}
		}

		/// <summary>チートの行 row を apply なら実行し, 実行済みか (on_off) を返す. 店舗の行は選んだ店を返す.</summary>
		string GameParam(int row, bool apply)
		{
			main.AppData ad = apdat_;
			// Read even when only drawing; only rows 16 and 17 use store.
			data.Store store = p_data.now_store[CH_ID_STOREINDEX];
			if (apply)
			{
				switch (row)
				{
				case 0:
					// 店員の state_ 1 は「雇っている」なので, まだの店員は雇って控室に入れる
					for (int i = 0; i < ad.clerkData_.Length; i++) { if (ad.clerkData_[i].state_ != 1) { p_data.AddNewClerk(i); } }
					// Setting a CH_ID_* flag to 1 makes its row show on_off[1] when drawn.
					CH_ID_ALLFIND_CLERK = 1;
					break;
				case 1:
					// Max raises every state below 1 to 1 and leaves higher states untouched; the
					// cases below follow the same rule.
					for (int i = 0; i < ad.furnitureSet_.Length; i++) { ad.furnitureSet_[i].state_ = System.Math.Max(ad.furnitureSet_[i].state_, 1); }
					CH_ID_ALLFIND_FSET = 1;
					break;
				case 2:
					for (int i = 0; i < ad.fs_.Length; i++) { ad.fs_[i].state_ = System.Math.Max(ad.fs_[i].state_, 1); }
					CH_ID_ALLFIND_FS = 1;
					break;
				case 3:
					for (int i = 0; i < ad.menu_.Length; i++) { ad.menu_[i].state_ = System.Math.Max(ad.menu_[i].state_, 1); }
					CH_ID_ALLFIND_MENU = 1;
					break;
				case 4:
					for (int i = 0; i < ad.food_.Length; i++)
					{
						ad.food_[i].state_ = System.Math.Max(ad.food_[i].state_, 1);
						ad.food_[i].haveNum_ = System.Math.Max(ad.food_[i].haveNum_, 1);
					}
					CH_ID_ALLFIND_FOOD = 1;
					break;
				case 5:
					for (int i = 0; i < ad.job_.Length; i++) { ad.job_[i].state_ = System.Math.Max(ad.job_[i].state_, 1); }
					CH_ID_ALLFIND_JOB = 1;
					break;
				case 6:
					for (int i = 0; i < ad.guest_.Length; i++) { ad.guest_[i].state_ = System.Math.Max(ad.guest_[i].state_, 1); }
					CH_ID_ALLFIND_GUEST = 1;
					break;
				case 7:
					for (int i = 0; i < ad.mplan_.Length; i++) { ad.mplan_[i].state_ = System.Math.Max(ad.mplan_[i].state_, 1); }
					CH_ID_MPLAN = 1;
					break;
				case 8:
					for (int i = 0; i < ad.recipe_.Length; i++) { ad.recipe_[i].state_ = System.Math.Max(ad.recipe_[i].state_, 1); }
					CH_ID_RECIPE = 1;
					break;
				case 9:
					// Adds 1,000,000 to save_.lngs[0]. The row's done entry is fixed at 0, so its
					// text never changes.
					ad.save_.lngs[0] += 1000000;
					break;
				case 10:
					// お宝の状態 1 (未発見) を 2 (発見済み) に
					foreach (data.FoodSeach fs in ad.fs_) { foreach (int[] c in fs.conquest) { c[0] = c[0] == 1 ? 2 : c[0]; } }
					CH_ID_ALLFIND_FS_TRESURE = 1;
					break;
				case 11:
					foreach (data.Guest guest in ad.guest_) { guest.storeEva_highScore = 100; }
					CH_ID_GUESTALL100 = 1;
					break;
				case 12:
					// 雇っている店員の基本の能力を最大に
					for (int i = 0; i < p_data.clerks.Size(); i++)
					{
						data.ClerkData c = ad.clerkData_[((java.lang.JInteger)p_data.clerks.ElementAt(i)).IntValue()];
						c.param_ = new int[] { 999, 999, 999, 99 };
						c.SetDispValue();
					}
					p_data.RefreshStoreParam();
					CH_ID_CLERK_STRENGTH = 1;
					break;
				case 13:
					// Slots holding MENUSET_TOPINDEX have no menu, so they are skipped rather than
					// used as an index into menu_.
					foreach (data.Store s in p_data.now_store) { if (s != null) { foreach (int id in s.menu_set) { if (id != SubForm.MENUSET_TOPINDEX) { ad.menu_[id].haveNum_ = 0; } } } }
					CH_ID_ALLMENUSET_STOCK0 = 1;
					break;
				case 15:
					p_data.ExtendStore(CH_ID_STOREINDEX);
					p_data.RefreshStoreParam();
					CH_ID_STOREINDEX_EXTEND = 1;
					break;
				case 16:
					RemoveStore(store);
					break;
				case 17:
					// 選んだ店の空いているテーブルの場所に倉庫のテーブルを置き, 空いている持ち場 (キッチン, ホール) に控室の店員を入れる
					p_data.SetTable(ad.GetMaps()[CH_ID_STOREINDEX]);
					p_data.SetHumanAppearData(CH_ID_STOREINDEX);
					for (int page2 = 1; page2 <= 2; page2++)
					{
						// page2 1 walks the kitchen posts and 2 the hall posts, the same page
						// numbers Proc_clerkChange receives.
						int[] posts = page2 == 1 ? store.clerk_kitchen : store.clerk_hall;
						// Filling stops once the stock is empty. Each empty post takes whatever
						// clerk is first in the stock at that moment.
						for (int i = 0; i < posts.Length && p_data.clerks_stock.Size() > 0; i++)
						{
							if (posts[i] == -1)
							{
								// Sets the selection fields as if that clerk had been picked on
								// the stockroom page (5) before Proc_clerkChange puts it into post
								// i.
								p_data.s1_page = -1;
								p_data.s1_page2 = 5;
								p_data.s1_clerkId = ((java.lang.JInteger)p_data.clerks_stock.ElementAt(0)).IntValue();
								p_data.Proc_clerkChange(CH_ID_STOREINDEX, page2, i, -1);
							}
						}
					}
					// Runs after the loop so the selection set up above does not remain.
					p_data.ClearCatchClerk();
					p_data.RefreshStoreParam();
					CH_ID_STORE_TABLECLERK_FULL = 1;
					break;
				default:
					// Reached by row 18 and by any row without its own case. With virtualTime_ at
					// 0 or 1, this flips the value and copies it into CH_ID_VIRTUALTIME.
					CH_ID_VIRTUALTIME = ad.virtualTime_ = 1 - ad.virtualTime_;
					break;
				}
			}
			if (row == ROW_STOREINDEX)
			{
				return (CH_ID_STOREINDEX + 1) + "号店";
			}
			// One entry per GAMEPARAM_NAMES row. Rows 9 and 14 are fixed at 0, and row 18 shows
			// virtualTime_ itself, so on_off is indexed by 0 or 1.
			int[] done = { CH_ID_ALLFIND_CLERK, CH_ID_ALLFIND_FSET, CH_ID_ALLFIND_FS, CH_ID_ALLFIND_MENU, CH_ID_ALLFIND_FOOD, CH_ID_ALLFIND_JOB, CH_ID_ALLFIND_GUEST, CH_ID_MPLAN, CH_ID_RECIPE, 0,
				CH_ID_ALLFIND_FS_TRESURE, CH_ID_GUESTALL100, CH_ID_CLERK_STRENGTH, CH_ID_ALLMENUSET_STOCK0, 0, CH_ID_STOREINDEX_EXTEND, CH_ID_STOREINDEX_REMOVE, CH_ID_STORE_TABLECLERK_FULL, ad.virtualTime_ };
			return on_off[done[row]];
		}

		/// <summary>
		/// 選んだ店舗 store を撤去する: 店員は控室へ, メニューは在庫へ戻し, ほかの店を選んで表示する. 最後の 1 店と,
		/// 後ろの枠に店がある店は残す (店舗情報は店が前の枠から詰まっているものとして見る).
		/// </summary>
		void RemoveStore(data.Store store)
		{
			// Example: with stores in slots 0, 1 and 2, choosing slot 1 finds the last occupied
			// slot 2 > 1, so nothing is removed; choosing slot 2 proceeds.
			if (p_data.nowStoreNum <= 1 || System.Array.FindLastIndex(p_data.now_store, s => s != null) > CH_ID_STOREINDEX)
			{
				return;
			}
			for (int page2 = 1; page2 <= 2; page2++)
			{
				int[] posts = page2 == 1 ? store.clerk_kitchen : store.clerk_hall;
				for (int i = 0; i < posts.Length; i++)
				{
					if (posts[i] != -1)
					{
						// Every occupied kitchen and hall post is sent to the stock before the
						// slot is cleared.
						p_data.Proc_clerkStock(CH_ID_STOREINDEX, page2, i, posts[i]);
					}
				}
			}
			for (int i = 0; i < store.menu_set.Length; i++)
			{
				data.Menu.RemoveMenuSet(store, i);
			}
			p_data.now_store[CH_ID_STOREINDEX] = null;
			p_data.nowStoreNum--;
			apdat_.hm.humans_s[CH_ID_STOREINDEX].RemoveAllElements();
			// The first occupied slot becomes the chosen store and the shown map.
			CH_ID_STOREINDEX = System.Array.FindIndex(p_data.now_store, s => s != null);
			apdat_.ChangeMap(CH_ID_STOREINDEX);
			CH_ID_STOREINDEX_REMOVE = 1;
		}

		/// <summary>テストウインドウの行 row の値 (種類 state_, 各添字) を add だけ変え, 表示する文字を返す.</summary>
		string WindowValue(int row, int add)
		{
			switch (row)
			{
			case 0:
				// Type values cycle from 0 through TYPE_STORE_DATA_ACTION inclusive.
				state_ = Wrap(state_ + add, SubForm.TYPE_STORE_DATA_ACTION + 1);
				return state_.ToString();
			case 1:
				WIN_CLERKINDEX = Wrap(WIN_CLERKINDEX + add, apdat_.clerkData_.Length);
				return apdat_.clerkData_[WIN_CLERKINDEX].name_;
			case 2:
				WIN_MENUINDEX = Wrap(WIN_MENUINDEX + add, apdat_.menu_.Length);
				return apdat_.menu_[WIN_MENUINDEX].name_;
			case 3:
				// Bounded by the table nodes of the current store's map, not the store picked on
				// the cheat rows.
				WIN_TABLE_INDEX = Wrap(WIN_TABLE_INDEX + add, apdat_.GetMaps()[apdat_.GetNowStoreIndex()].setmath_node.Length);
				return WIN_TABLE_INDEX.ToString();
			default:
				WIN_GUEST_INDEX = Wrap(WIN_GUEST_INDEX + add, apdat_.guest_.Length);
				return apdat_.guest_[WIN_GUEST_INDEX].name_;
			}
		}
	}
}
