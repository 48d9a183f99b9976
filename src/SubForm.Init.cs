/*
 * Init prepares one sub-window according to type_ and returns true, or the result of a pop or push
 * when the window hands off at once. It first sets the soft labels from a per-type table, then
 * runs a long if/else chain with one branch per kind. The branches fill command entries through
 * AddMenu, build lists in ary1 and ary2 or in the static Menu.subwin_dispAll, subwin_disp and
 * subwin_categoryId arrays, and restore selection and scroll from player data. They also fire
 * events that run only once. Several branches pop the window and run an event instead when their
 * list would be empty. The development windows share their choices through static PlayerData
 * fields such as menuDev_selectClerk, menuDev_selectMenu and menuDev_selectFood, so each window
 * sees what the previous one chose. Kinds not handled here go to InitOtherTypes.
 */
using System;

using kairo.unity.ui;
using kairo.unity.util;
using kairo.unity.form;

using UnityEngine;

using java.util;
using java.lang;

using Graphics = kairo.unity.ui.Graphics;

using JInteger = java.lang.JInteger;

using ClerkData = data.ClerkData;
using Food = data.Food;
using Store = data.Store;
using Job = data.Job;
using Menu = data.Menu;
using Skill = data.Skill;
using ManagePlan = data.ManagePlan;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		public override bool Init()
		{
			this.err_method = "init()";

			base.Init();

			// p_data is cached here because most branches below read or change player state
			// through it.
			p_data = data.PlayerData.GetInstance();

			canvas_.DecideKeyState();

			// Frame and jingle state are reset on every opening, so a reused form starts from
			// frame 0 with no jingle.
			jingle_ = -1;
			frame_ = 0;

			// softLabels_[type_] holds a pair of indexes into main.AppData.softLabels_. For
			// example, a row {2, 5} shows labels 2 and 5, and the other two label slots are passed
			// as null.
			int n1 = softLabels_[type_][0];
			int n2 = softLabels_[type_][1];
			SetSoftLabel(main.AppData.softLabels_[n1],
				main.AppData.softLabels_[n2],
				null, null);

			if(type_ == 3)
			{
				// menus_ is set to null only in this branch, before its entries are added in the
				// order below.
				menus_ = null;
				AddMenu(0, 1);
				AddMenu(1, 1);

				// Entry 2 appears only after event 125 has run, or when the debug menu flag is
				// set.
				if(apdat_.CheckAlreadyEvent(125) || data.PlayerData.DEBUG_MENU_OPEN)
					AddMenu(2, 1);

				AddMenu(3, 1);
				AddMenu(4, 1);
				AddMenu(5, 1);

				AddMenu(23, 1);
			}
			else if(type_ == 4)
			{
				if(apdat_.CheckAlreadyEvent(198) || data.PlayerData.DEBUG_MENU_OPEN)
					AddMenu(6, 1);

				AddMenu(7, 1);
			}
			else if(type_ == 9)
			{
				AddMenu(8, 1);
				AddMenu(9, 1);
				AddMenu(10, 1);
				AddMenu(11, 1);
				AddMenu(12, 1);
			}
			else if(type_ == 10)
			{
				AddMenu(14, 1);
				AddMenu(15, 1);
				
				// Entries 27 and 28 are added only when IsBStationChanel returns false.
				if(!main.SDKManager.GetInstance().IsBStationChanel())
				{
					AddMenu(27, 1);
					AddMenu(28, 1);
				}

				AddMenu(16, 1);
				AddMenu(17, 1);
			}
			else if(type_ == 13)
			{
				// The manual layout depends on language. With Jp() it is 146 wide with line space
				// 6 and the default font; otherwise it is 186 wide with line space 8 and font size
				// 10. page_ must already hold the manual page index.
				textLay_ = new TextLayout(true, true);

				if(Jp())
				{
					textLay_.SetSize(146f, 124f);
					textLay_.SetLineSpace(6);
				}
				else
				{
					textLay_.SetSize(186f, 124f);
					textLay_.SetLineSpace(8);
					textLay_.SetFontSize(10);
				}

				textLay_.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				textLay_.SetText(apdat_.manualTexts_[page_]);
				textLay_.Flush();

				p_data.Init_manual();
			}
			else if(type_ == 14)
			{
				InitDialog("ゲームセーブ中", string.Empty);
			}
			else if(type_ == 15)
			{
			}
			else if(type_ == 17)
			{
				apdat_.PlayBgm(0);

				// The high score is read before SetClearPoint runs, so clearPoint_highScore holds
				// the value from before this call.
				clearPoint_highScore = apdat_.GetHighScore();

				p_data.SetClearPoint();
			}
			else if(type_ == 11)
			{
				p_data.Init_miniChara();
			}
			else if(type_ == 12)
			{
				value1_ = apdat_.save_.ints[12];
			}
			else if(type_ == 20)
			{
				AddMenu(19, 1);
				AddMenu(20, 1);
				AddMenu(21, 1);
			}
			else if(type_ == TYPE_STORE_NONE_ACTION)
			{
				AddMenu(24, 1);
			}
			else if(type_ == TYPE_STORE_DATA_ACTION)
			{
				AddMenu(25, 1);
				AddMenu(26, 1);
			}
			else if(type_ == 21)
			{
				// The caller passes the message index in value1_ before Init runs.
				systemMsg_index = value1_;
			}
			// 家具を選択窗
			else if(type_ == 22)
			{
				// ary1 holds JInteger indexes 0 to furnitureSet_.Length - 1, one for each
				// furniture set.
				ary1 = new Vector();
				for(int i = 0; i < apdat_.furnitureSet_.Length; i++)
				{
					ary1.AddElement(new JInteger(i));
				}
			}
			else if(type_ == 23)
			{
				page_ =  apdat_.GetNowStoreIndex();
			}
			else if(type_ == 24 || type_ == 25)
			{
			}
			else if(type_ == 26 ||
					type_ == 27 ||
					type_ == 28 ||
					type_ == 30 ||
					type_ == TYPE_CLERK_JOBOFFER)
			{
				if(type_ == TYPE_CLERK_JOBOFFER)
				{
					// mplan_index selects the plan. Task 8 names a single clerk in taskOpt_obj_;
					// any other task builds the candidate list through SetClerkJobOfferList.
					ManagePlan mplan = apdat_.mplan_[mplan_index];
					ary2 = new Vector();

					if(mplan.task_ == 8)
					{
						data.ClerkData clerk = apdat_.clerkData_[mplan.taskOpt_obj_];
						ary2.AddElement(clerk);
						apdat_.ExecEvent(38, clerk.name_, null);
					}
					else
					{
						SetClerkJobOfferList();
			
						// With no candidates the window pops itself, and Init returns the result
						// of that pop.
						if(ary2.Size() == 0)
							return formMan_.Pop();

						// Bit 1 of flg_androidAddEvent makes the scroll hint talk appear only
						// once. The bit is set before the talk form is pushed.
						if(!BitUtil.Check(p_data.flg_androidAddEvent, 1))
						{
							p_data.flg_androidAddEvent = BitUtil.On(p_data.flg_androidAddEvent, 1);
							SubForm talkFm = MakeTalkForm(-1, "スクロールバーを下に移動するとスキルや経験した職業を確認できますよ。", "");
							apdat_.Push(talkFm);
						}

						// The candidate count is passed to the event as a string.
						apdat_.ExecEvent(31, ary2.Size() + "", null);
					}
				}
				else if(type_ == 26)
				{
					// ary2 lists the clerks who share this clerk's place: hall slots when jobInfo_
					// is 1, kitchen slots otherwise, or the stock when nowStoreIndex is -1. Empty
					// slots (-1) are skipped.
					ary2 = new Vector();
					data.ClerkData clerk = apdat_.clerkData_[clerkData_index];

					if(clerk.nowStoreIndex != -1)
					{
						Store store = p_data.now_store[clerk.nowStoreIndex];

						if(clerk.jobInfo_ == 1)
						{
							for(int i = 0; i < store.clerk_hall.Length; i++)
							{
								if(store.clerk_hall[i] == -1)
									continue;

								ary2.AddElement(apdat_.clerkData_[store.clerk_hall[i]]);

								// page2_ becomes this clerk's position in ary2. For example,
								// kitchen slots {4, -1, 7} with clerk 7 give ary2 [4, 7] and
								// page2_ 1. If the clerk is not found, page2_ keeps its earlier
								// value.
								if(store.clerk_hall[i] == clerk.id_)
									page2_ = ary2.IndexOf(apdat_.clerkData_[store.clerk_hall[i]]);
							}
						}
						else
						{
							for(int i = 0; i < store.clerk_kitchen.Length; i++)
							{
								if(store.clerk_kitchen[i] == -1)
									continue;

								ary2.AddElement(apdat_.clerkData_[store.clerk_kitchen[i]]);

								if(store.clerk_kitchen[i] == clerk.id_)
									page2_ = ary2.IndexOf(apdat_.clerkData_[store.clerk_kitchen[i]]);
							}
						}
					}
					else
					{
						for(int i = 0; i < p_data.clerks_stock.Size(); i++)
						{
							int id = ((JInteger)p_data.clerks_stock.ElementAt(i)).IntValue();
							ary2.AddElement(apdat_.clerkData_[id]);

							if(id == clerk.id_)
								page2_ = ary2.IndexOf(clerk);
						}
					}

					// Opening the clerk's window clears the clerk's new_ mark.
					clerk.new_ = false;
				}

				// All five clerk window kinds reach SetClerkWindowData only after ary2 has been
				// built.
				SetClerkWindowData(type_);
			}
			// クラーク管理に入る
			else if(type_ == TYPE_CLERK_MANAGER)
			{
				// Event 133 runs only on the first entry to clerk management.
				if(!apdat_.CheckAlreadyEvent(133))
				{
					apdat_.ExecEvent(133, null, null);
				}

				// clerkM_menu is rebuilt from scratch on each entry, so entries never pile up
				// across openings.
				p_data.ClearCatchClerk();

				if(p_data.clerkM_menu.Size() > 0)
				{
					p_data.clerkM_menu.RemoveAllElements();
				}

				for(int i = 0; i < p_data.now_store.Length + 1; i++)
				{
					// The loop runs one step past the store array. Each non-null store adds {0,
					// index}, and the extra last step adds {1, 0}. For example, stores [s0, null,
					// s2] give {0,0}, {0,2}, {1,0}.
					if(i == p_data.now_store.Length+1-1)
						p_data.clerkM_menu.AddElement(new int[]{1, 0});
					else if(p_data.now_store[i] != null)
						p_data.clerkM_menu.AddElement(new int[]{0, i});
				}
			}
			// クラーク勤務先選択
			else if(type_ == TYPE_CLERK_JOBSELECT)
			{
				data.ClerkData clerk = apdat_.clerkData_[clerkData_index];
				// Possible job changes are worked out for this clerk before the job list is
				// filtered.
				data.Job.SetPossibleJobChange(clerk);

				ary1 = new Vector();
				for(int i = 0; i < apdat_.job_.Length; i++)
				{
					// Jobs with state_ 0 are skipped. When value1_ is 0 a job needs bit 2 of
					// flag_; for any other value it needs bit 4.
					if(apdat_.job_[i].state_ == 0)
						continue;

					if(value1_ == 0)
					{
						if(!BitUtil.Check(apdat_.job_[i].flag_, 2))
							continue;
					}
					else
					{
						if(!BitUtil.Check(apdat_.job_[i].flag_, 4))
							continue;
					}

					ary1.AddElement(apdat_.job_[i]);
				}

				// page_ starts on the clerk's current job. If that job was filtered out, page_
				// keeps its earlier value.
				for(int i = 0; i < ary1.Size(); i++)
				{
					data.Job job = (data.Job) ary1.ElementAt(i);

					if(clerk.job_.id_ == job.id_)
					{
						page_ = i;
						break;
					}
				}
			}
			// クラークスキル選択
			else if(type_ == TYPE_CLERK_SKILL_SELECT)
			{
				ary1 = new Vector();

				// 全てのスキルを入れる
				data.ClerkData clerk = apdat_.clerkData_[clerkData_index];
				// All 22 skill categories are scanned; a category for which the clerk has no skill
				// returns -1 and is skipped.
				for(int i = 0; i < 22; i++)
				{
					int skillId = clerk.GetSkillIdFromCategory(i);

					if(skillId == -1)
						continue;

					data.Skill addSkill = apdat_.skill_[skillId];

					bool flgAdd = true;
					// A skill is offered only if no other equipped slot already holds a skill of
					// the same category. The slot being edited, clerk_skillSet_index, is ignored
					// here, so its own category can still be chosen.
					for(int j = 0; j < clerk.skill_equipId.Length; j++)
					{
						if(j == p_data.clerk_skillSet_index)
							continue;

						if(clerk.skill_equipId[j] == -1)
							continue;

						data.Skill orgSkill = apdat_.skill_[clerk.skill_equipId[j]];
						if(addSkill.category_ == orgSkill.category_)
						{
							flgAdd = false;
							break;
						}
					}

					if(flgAdd)
						ary1.AddElement(new JInteger(addSkill.id_));
				}

				// With nothing to offer, the window pops, runs event 46 and
				// returns true.
				if(ary1.Size() == 0)
				{
					formMan_.Pop();

					apdat_.ExecEvent(46, null, null);

					return true;
				}

				select_ = 0;
				if(p_data.clerk_skillSet_index != -1 &&
					 clerk.skill_equipId[p_data.clerk_skillSet_index] != -1)
				{
					data.Skill slot = apdat_.skill_[clerk.skill_equipId[p_data.clerk_skillSet_index]];

					// select_ moves forward to the skill now in the edited slot. If that skill is
					// not listed, the modulo wraps select_ back to 0 after a full pass.
					for(int loop_cnt = 0; loop_cnt < ary1.Size(); loop_cnt++)
					{
						int id = ((JInteger) ary1.ElementAt(loop_cnt)).IntValue();
						data.Skill skill = apdat_.skill_[id];

						if(skill.id_ == slot.id_)
							break;

						select_ = (select_ +1) % ary1.Size();
					}

					// The scroll keeps select_ inside a six-row view. For example, select_ 8 with
					// scroll 0 gives scroll 3, showing rows 3 to 8.
					int view_max = 6;
					if(scrollValue_ > select_)
					{
						scrollValue_ = select_;
					}

					if(scrollValue_ + view_max <= select_)
					{
						scrollValue_ = select_ - view_max + 1;
					}
				}

				// The explanation of the selected skill is laid out at once, since the speed is
				// set to 3000.
				int id2 = ((JInteger) ary1.ElementAt(select_)).IntValue();
				data.Skill skill2 = apdat_.skill_[id2];

				textLay_ = new TextLayout();
				textLay_.SetSize(201f, 41f);
				textLay_.SetSpeed(3000);
				textLay_.SetColor(SC_WINDOW_BLACK);
				textLay_.SetLineSpace(4);
				textLay_.SetText(skill2.explain_);
				textLay_.Flush();
			}
			// メニューチェック
			else if(type_ == TYPE_MENU_INFO)
			{
				ary1 = new Vector();

				data.Menu menu = null;
				// The menu slot comes from the static menuSet_storeIndex and menuSet_index.
				// MENUSET_TOPINDEX means no menu, and the graph parameters are then not set.
				int menuId = p_data.now_store[Menu.menuSet_storeIndex].menu_set[Menu.menuSet_index];
				if(menuId != MENUSET_TOPINDEX)
				{
					menu = apdat_.menu_[menuId];
				}

				if(menu != null)
				{
					p_data.SetMDevGraphParam(menu, menu);
				}
			}
			// メニュー相性確認
			else if(type_ == TYPE_MENU_GRAPH)
			{
			}
			// 料理開発
			else if(type_ == TYPE_MENU_DEVELOP)
			{
				bool setClerkFlg = true;
				nowStore_index = apdat_.GetNowStoreIndex();
				setClerkFlg = false;

				// The chosen clerk is kept only if some store still has that clerk in a kitchen
				// slot.
				if(data.PlayerData.menuDev_selectClerk != null)
				{
					setClerkFlg = false;
					for(int loop_s = 0; loop_s < p_data.now_store.Length; loop_s++)
					{
						if(p_data.now_store[loop_s] == null)
							continue;

						for(int loop_k = 0; loop_k < p_data.now_store[loop_s].clerk_kitchen.Length; loop_k++)
						{
							if(data.PlayerData.menuDev_selectClerk.id_ == p_data.now_store[loop_s].clerk_kitchen[loop_k])
							{
								setClerkFlg = true;
								break;
							}
						}

						if(setClerkFlg)
							break;
					}
				}

				if(!setClerkFlg)
				{
					data.PlayerData.menuDev_selectClerk = null;
					int clerkId = -1;
					// The inner break stops only the scan of one store. The pick is therefore the
					// first filled kitchen slot of the last store that has one.
					for(int loop_s = 0; loop_s < p_data.now_store.Length; loop_s++)
					{
						if(p_data.now_store[loop_s] == null)
							continue;

						Store st = p_data.now_store[loop_s];
						for(int loop_k = 0; loop_k < st.clerk_kitchen.Length; loop_k++)
						{
							if(st.clerk_kitchen[loop_k] != -1)
							{
								clerkId = st.clerk_kitchen[loop_k];
								break;
							}
						}
					}

					// With no kitchen clerk in any store, development cannot start: the window
					// pops, runs event 129 and returns true.
					if(clerkId == -1)
					{
						formMan_.Pop();

						apdat_.ExecEvent(129, null, null);

						return true;
					}
					data.PlayerData.menuDev_selectClerk = apdat_.clerkData_[clerkId];
				}

				if(data.PlayerData.menuDev_selectMenu != null)
				{
				}
				else
				{
					// If no menu is chosen yet, the first menu with a nonzero state_ is taken. It
					// stays null when every menu has state_ 0.
					data.Menu selectMenu = null;
					for(int loop_me = 0; loop_me < apdat_.menu_.Length; loop_me++)
					{
						if(apdat_.menu_[loop_me].state_ == 0)
							continue;

						selectMenu = apdat_.menu_[loop_me];
						break;
					}
					data.PlayerData.menuDev_selectMenu = selectMenu;
				}

				// 材料A
				if(data.PlayerData.menuDev_selectFood[0] != null)
				{	// チェック中は引く
					// While a food stays chosen, one unit is held back from haveNum_. A chosen
					// food whose stock is already 0 is dropped instead of going below zero.
					if(data.PlayerData.menuDev_selectFood[0].haveNum_ > 0)
						data.PlayerData.menuDev_selectFood[0].haveNum_--;
					else
						data.PlayerData.menuDev_selectFood[0] = null;
				}
				else if(data.PlayerData.menuDev_selectFood[1] == null)
				{
					// Food A is picked automatically only when neither slot holds a food: the
					// first owned food with stock above 0, with one unit held back.
					for(int loop_f = 0; loop_f < apdat_.food_.Length; loop_f++)
					{
						if(apdat_.food_[loop_f].state_ == 0)
							continue;

						if(apdat_.food_[loop_f].haveNum_ <= 0)
							continue;

						data.PlayerData.menuDev_selectFood[0] = apdat_.food_[loop_f];

						// チェック中は引く
						data.PlayerData.menuDev_selectFood[0].haveNum_--;

						break;
					}
				}

				// 材料B
				if(data.PlayerData.menuDev_selectFood[1] != null)
				{	// チェック中は引く
					if(data.PlayerData.menuDev_selectFood[1].haveNum_ > 0)
						data.PlayerData.menuDev_selectFood[1].haveNum_--;
					else
						data.PlayerData.menuDev_selectFood[1] = null;
				}
				// Before event 130 has run, food B is filled automatically with the first owned
				// food whose index differs from food A's id_. Nothing is picked if food A is
				// empty.
				if(!apdat_.CheckAlreadyEvent(130))
				{	// 開発を始める前
					apdat_.ExecEvent(130, null, null);

					for(int loop_f = 0; loop_f < apdat_.food_.Length; loop_f++)
					{
						if(apdat_.food_[loop_f].state_ == 0)
							continue;

						if(!(apdat_.food_[loop_f].haveNum_ > 0))
							continue;

						if(!(data.PlayerData.menuDev_selectFood[0] != null))
							continue;

						if(data.PlayerData.menuDev_selectFood[0].id_ == loop_f)
							continue;

						data.PlayerData.menuDev_selectFood[1] = apdat_.food_[loop_f];

						// チェック中は引く
						data.PlayerData.menuDev_selectFood[1].haveNum_--;

						break;
					}
				}
			}
			// 開発終了!
			else if(type_ == TYPE_MENU_DEVELOP_FINISH)
			{
				p_data.Update_subWinTopClerkId();
				// The finished dish is set from the chosen menu, develFinsh_menu and both food
				// slots. Any of these may be null if earlier windows left them empty.
				Menu.CookStart_setValue(data.PlayerData.menuDev_selectMenu, data.PlayerData.develFinsh_menu, data.PlayerData.menuDev_selectFood[0], data.PlayerData.menuDev_selectFood[1]);

			}
			else if(type_ == TYPE_MDEV_MENU_SELECT)
			{
				// The bucket array is shared with the food windows, which use 8 buckets. It is
				// reallocated whenever its length is not 6, and otherwise only emptied.
				if(Menu.subwin_dispAll == null || Menu.subwin_dispAll.Length != 6)
				{
					Menu.subwin_dispAll = new Vector[6];

					for(int loop_c = 0; loop_c < Menu.subwin_dispAll.Length; loop_c++)
					{
						Menu.subwin_dispAll[loop_c] = new Vector();
					}
				}

				for(int loop_c = 0; loop_c < Menu.subwin_dispAll.Length; loop_c++)
				{
					if(Menu.subwin_dispAll[loop_c].Size() > 0)
					{
						Menu.subwin_dispAll[loop_c].RemoveAllElements();
					}
				}

				// Every active menu goes into the bucket for its category_. A second pass appends
				// every active menu to bucket 0 as well, so bucket 0 serves as the list of all
				// menus.
				for(int loop_m = 0; loop_m < apdat_.menu_.Length; loop_m++)
				{
					if(apdat_.menu_[loop_m].state_ == 0)
						continue;

					Menu.subwin_dispAll[apdat_.menu_[loop_m].category_].AddElement(apdat_.menu_[loop_m]);
				}

				for(int loop_m = 0; loop_m < apdat_.menu_.Length; loop_m++)
				{
					if(apdat_.menu_[loop_m].state_ == 0)
						continue;

					Menu.subwin_dispAll[0].AddElement(apdat_.menu_[loop_m]);
				}

				int categoryMax = 0;
				for(int loop_c = 0; loop_c < Menu.subwin_dispAll.Length; loop_c++)
				{
					if(Menu.subwin_dispAll[loop_c].Size() > 0)
					{
						categoryMax++;
					}
				}

				// subwin_disp keeps only the non-empty buckets, and subwin_categoryId maps each
				// back to its category. For example, sizes [5,2,0,3,0,0] give 3 entries with ids
				// [0,1,3].
				Menu.subwin_disp = new Vector[categoryMax];
				Menu.subwin_categoryId = new int[categoryMax];
				int categoryIndex = 0;
				for(int loop_c = 0; loop_c < Menu.subwin_disp.Length; loop_c++)
				{
					for(int loop_index = categoryIndex; loop_index < Menu.subwin_dispAll.Length; loop_index++)
					{
						if(Menu.subwin_dispAll[loop_index].Size() > 0)
						{
							Menu.subwin_categoryId[loop_c] = loop_index;
							Menu.subwin_disp[loop_c] = Menu.subwin_dispAll[loop_index];
							categoryIndex = loop_index+1;
							break;
						}
					}
				}

				if(data.PlayerData.menuDev_selectMenu != null)
				{
					int select = Menu.subwin_disp[0].IndexOf(data.PlayerData.menuDev_selectMenu);
					if(select != -1)
					{	// プレイヤーのメニューを、リストの現在値に反映
						select_ = select;
						// The saved scroll is clamped three times: first to at most size - 6, then
						// to at least 0, then so the six-row view contains select_. For example,
						// 10 items, saved scroll 7 and select 2 give 4, then 2.
						scrollValue_ = p_data.menuDev_scrollValue[1];
						int view_max = 6;
						if(scrollValue_ + view_max >= Menu.subwin_disp[0].Size())
						{
							scrollValue_ = Menu.subwin_disp[0].Size() - view_max;
						}

						if(scrollValue_ < 0)
						{
							scrollValue_ = 0;
						}

						if(scrollValue_ > select_)
						{
							scrollValue_ = select_;
						}

						if(scrollValue_ + view_max <= select_)
						{
							scrollValue_ = select_ - view_max + 1;
						}
					}
				}

				// This flag records that a selection window has been shown.
				p_data.flg_seeMenuSelectWindow = true;
			}
			else if(type_ == TYPE_MENU_SELECT ||
					type_ == TYPE_MENUPROVIDE)
			{
				if(Menu.subwin_dispAll == null || Menu.subwin_dispAll.Length != 6)
				{
					Menu.subwin_dispAll = new Vector[6];

					for(int loop_c = 0; loop_c < Menu.subwin_dispAll.Length; loop_c++)
					{
						Menu.subwin_dispAll[loop_c] = new Vector();
					}
				}

				for(int loop_c = 0; loop_c < Menu.subwin_dispAll.Length; loop_c++)
				{
					if(Menu.subwin_dispAll[loop_c].Size() > 0)
					{
						Menu.subwin_dispAll[loop_c].RemoveAllElements();
					}
				}

				for(int loop_m = 0; loop_m < apdat_.menu_.Length; loop_m++)
				{
					if(apdat_.menu_[loop_m].state_ == 0)
						continue;

					// Unlike the development list, only menus with a nonzero haveNum_ are listed
					// here.
					if(apdat_.menu_[loop_m].haveNum_ == 0)
						continue;

					Menu.subwin_dispAll[apdat_.menu_[loop_m].category_].AddElement(apdat_.menu_[loop_m]);
				}

				for(int loop_m = 0; loop_m < apdat_.menu_.Length; loop_m++)
				{
					if(apdat_.menu_[loop_m].state_ == 0)
						continue;

					if(apdat_.menu_[loop_m].haveNum_ == 0)
						continue;

					Menu.subwin_dispAll[0].AddElement(apdat_.menu_[loop_m]);
				}

				bool haveFlg = false;
				for(int loop_c = 0; loop_c < Menu.subwin_dispAll.Length; loop_c++)
				{
					if(Menu.subwin_dispAll[loop_c].Size() > 0)
					{
						haveFlg = true;
						break;
					}
				}

				// With no menus to list, the window pops. Selection runs event 47;
				// providing runs event 192, and event 191 if it has not run yet.
				if(!haveFlg)
				{
					formMan_.Pop();

					if(type_ == TYPE_MENU_SELECT)
					{
						apdat_.ExecEvent(47, null, null);
					}
					else
					{
						apdat_.ExecEvent(192, null, null);

						if(!apdat_.CheckAlreadyEvent(191))
						{
							apdat_.ExecEvent(191, null, null);
						}
					}

					return true;
				}

				// Here all six buckets are kept, empty ones included, so subwin_categoryId is
				// simply 0 to 5 and page_ opens on the first non-empty bucket.
				Menu.subwin_disp = new Vector[6];
				Menu.subwin_categoryId = new int[6];
				for(int loop_c = 0; loop_c < Menu.subwin_disp.Length; loop_c++)
				{
					Menu.subwin_categoryId[loop_c] = loop_c;
					Menu.subwin_disp[loop_c] = Menu.subwin_dispAll[loop_c];
				}

				for(int loop_c = 0; loop_c < Menu.subwin_disp.Length; loop_c++)
				{
					if(Menu.subwin_disp[loop_c].Size() > 0)
					{
						page_ = loop_c;
						break;
					}
				}

				if(type_ == TYPE_MENUPROVIDE)
				{	// メニュー提供
					if(!apdat_.CheckAlreadyEvent(191))
					{
						apdat_.ExecEvent(191, null, null);
					}
				}

				p_data.flg_seeMenuSelectWindow = true;
			}
			else if(type_ == TYPE_MENUSTREN_UP)
			{
				p_data.Init_miniChara();
				data.Menu menu = null;
				// The menu may stay null when the slot holds MENUSET_TOPINDEX. The food comes from
				// the static menuStren_foodId.
				int menuId = p_data.now_store[Menu.menuSet_storeIndex].menu_set[Menu.menuSet_index];
				if(menuId != MENUSET_TOPINDEX)
				{
					menu = apdat_.menu_[menuId];
				}

				data.Food food = apdat_.food_[Menu.menuStren_foodId];

				Menu.CreateFinishMenuStren(menu, data.PlayerData.menu_stren, food);
			}
			else if(type_ == TYPE_MDEV_FOOD_SELECT ||
					type_ == TYPE_MENUSTREN_FOODSELECT)
			{
				// The food windows use 8 buckets and store food indexes as JInteger, not Food
				// objects.
				if(Menu.subwin_dispAll == null || Menu.subwin_dispAll.Length != 8)
				{
					Menu.subwin_dispAll = new Vector[8];

					for(int loop_c = 0; loop_c < Menu.subwin_dispAll.Length; loop_c++)
					{
						Menu.subwin_dispAll[loop_c] = new Vector();
					}
				}

				for(int loop_c = 0; loop_c < Menu.subwin_dispAll.Length; loop_c++)
				{
					if(Menu.subwin_dispAll[loop_c].Size() > 0)
					{
						Menu.subwin_dispAll[loop_c].RemoveAllElements();
					}
				}

				for(int loop_f = 0; loop_f < apdat_.food_.Length; loop_f++)
				{
					if(apdat_.food_[loop_f].state_ == 0)
						continue;

					if(apdat_.food_[loop_f].haveNum_ <= 0)
						continue;

					Menu.subwin_dispAll[apdat_.food_[loop_f].category_].AddElement(new JInteger(loop_f));
				}

				int loop2_cnt = 0;
				if(type_ == TYPE_MDEV_FOOD_SELECT)
				{	// 開発食材
					// mdev_index 2 or 3 selects food slot 0 or 1. When that slot already holds a
					// food, a -1 entry goes first in bucket 0, ahead of the owned foods.
					data.Food food = data.PlayerData.menuDev_selectFood[data.PlayerData.mdev_index-2];
					if(food != null)
					{
						// 0番目に入れる
						Menu.subwin_dispAll[0].AddElement(new JInteger(-1));
						loop2_cnt++;
					}
				}

				for(int loop_f = 0; loop_f < apdat_.food_.Length; loop_f++)
				{
					if(apdat_.food_[loop_f].state_ == 0)
						continue;

					if(apdat_.food_[loop_f].haveNum_ <= 0)
						continue;

					Menu.subwin_dispAll[0].AddElement(new JInteger(loop_f));
				}

				// loop2_cnt counts the -1 entry, so this test is true when bucket 0 holds no owned
				// food. The window then pops, runs event 172 and returns true.
				if(Menu.subwin_dispAll[0].Size() <= loop2_cnt)
				{	// はてなしかない
					Pop();

					apdat_.ExecEvent(172, null, null);

					return true;
				}

				int categoryMax = 0;
				for(int loop_c = 0; loop_c < Menu.subwin_dispAll.Length; loop_c++)
				{
					if(Menu.subwin_dispAll[loop_c].Size() > 0)
					{
						categoryMax++;
					}
				}

				Menu.subwin_disp = new Vector[categoryMax];
				Menu.subwin_categoryId = new int[categoryMax];
				int categoryIndex = 0;
				for(int loop_c = 0; loop_c < Menu.subwin_disp.Length; loop_c++)
				{
					for(int loop_index = categoryIndex; loop_index < Menu.subwin_dispAll.Length; loop_index++)
					{
						if(Menu.subwin_dispAll[loop_index].Size() > 0)
						{
							Menu.subwin_categoryId[loop_c] = loop_index;
							Menu.subwin_disp[loop_c] = Menu.subwin_dispAll[loop_index];
							categoryIndex = loop_index+1;
							break;
						}
					}
				}

				if(type_ == TYPE_MDEV_FOOD_SELECT)
				{
					data.Food food = data.PlayerData.menuDev_selectFood[data.PlayerData.mdev_index-2];
					if(food != null)
					{
						// プレイヤーの食材を、リストの現在値に反映
						int select = Menu.subwin_disp[0].IndexOf(new JInteger(food.id_));
						if(select != -1)
						{
							select_ = select;
							// Each food slot keeps its own saved scroll in
							// menuDev_scrollValue[mdev_index]. It is clamped the same way as in
							// the menu list.
							scrollValue_ = p_data.menuDev_scrollValue[data.PlayerData.mdev_index];
							int view_max = 6;
							if(scrollValue_ + view_max >= Menu.subwin_disp[0].Size())
							{
								scrollValue_ = Menu.subwin_disp[0].Size() - view_max;
							}

							if(scrollValue_ < 0)
							{
								scrollValue_ = 0;
							}

							if(scrollValue_ > select_)
							{
								scrollValue_ = select_;
							}

							if(scrollValue_ + view_max <= select_)
							{
								scrollValue_ = select_ - view_max + 1;
							}
						}
					}
				}

				if(type_ == TYPE_MENUSTREN_FOODSELECT)
				{	// 食材が多い
					// Event 186 runs only on the first opening of the strengthening food list.
					if(!apdat_.CheckAlreadyEvent(186))
					{
						apdat_.ExecEvent(186, null, null);
					}
				}

				p_data.flg_seeMenuSelectWindow = true;
			}
			else if(type_ == TYPE_MDEV_CLERK_SELECT)
			{
				// There is a single list of clerk ids, taken from every filled kitchen slot in
				// store order.
				Menu.subwin_disp = new Vector[1];
				Menu.subwin_disp[0] = new Vector();

				for(int loop_s = 0; loop_s < p_data.now_store.Length; loop_s++)
				{
					if(p_data.now_store[loop_s] == null)
						continue;

					for(int loop_k = 0; loop_k < p_data.now_store[loop_s].clerk_kitchen.Length; loop_k++)
					{
						if(p_data.now_store[loop_s].clerk_kitchen[loop_k] != -1)
						{
							Menu.subwin_disp[0].AddElement(new JInteger(p_data.now_store[loop_s].clerk_kitchen[loop_k]));
						}
					}
				}

				if(data.PlayerData.menuDev_selectClerk != null)
				{
					int select = Menu.subwin_disp[0].IndexOf(new JInteger(data.PlayerData.menuDev_selectClerk.id_));
					if(select != -1)
					{	// プレイヤーのクラークを、リストの現在値に反映
						select_ = select;
						// The clerk list uses menuDev_scrollValue[0], the menu list uses index 1,
						// and the food slots use indexes 2 and 3.
						scrollValue_ = p_data.menuDev_scrollValue[0];
						int view_max = 6;
						if(scrollValue_ + view_max >= Menu.subwin_disp[0].Size())
						{
							scrollValue_ = Menu.subwin_disp[0].Size() - view_max;
						}

						if(scrollValue_ < 0)
						{
							scrollValue_ = 0;
						}

						if(scrollValue_ > select_)
						{
							scrollValue_ = select_;
						}

						if(scrollValue_ + view_max <= select_)
						{
							scrollValue_ = select_ - view_max + 1;
						}
					}
				}
			}
			// コックメニュー設定
			else if(type_ == TYPE_MENU_SET || type_ == TYPE_GUESTOLDER_MENUSELECT)
			{
				if(type_ == TYPE_MENU_SET)
				{
					// Setup always starts at MENUSET_TOPINDEX. The store is the current one, or
					// the store named by the guest plan at p_data.guest_task.
					Menu.menuSet_index = MENUSET_TOPINDEX;
					Menu.menuSet_storeIndex = apdat_.GetNowStoreIndex();
				}
				else if(type_ == TYPE_GUESTOLDER_MENUSELECT)
				{
					Menu.menuSet_index = MENUSET_TOPINDEX;
					ManagePlan orgPlan = apdat_.mplan_[p_data.guest_task];
					Menu.menuSet_storeIndex = orgPlan.taskOpt_storeNumber_;
				}
			}
			else if(type_ == TYPE_LEADER_STUDY)
			{
				if(p_data.nowStoreNum == 1)
				{
					// This window always pops itself first, and then hands off to a study form or
					// an event.
					formMan_.Pop();

					if(p_data.now_store[0].acting_leaderInstructId_ != -1)
					{
						data.ManagePlan orgPlan = apdat_.mplan_[p_data.now_store[0].acting_leaderInstructId_];
						// The event text is select_ + 1, a tab, and the name of the plan the store
						// is already acting on.
						apdat_.ExecEvent(48, (select_+1) + "\t" + orgPlan.name_, null);
						return true;
					}
					else
					{
						SubForm newFm = new SubForm(TYPE_LEADER_STUDY2);
						newFm.nowStore_index = 0;

						return Push(newFm);
					}
				}
				else
				{
					formMan_.Pop();

					// The first non-null store that has no acting instruction gets a
					// TYPE_LEADER_STUDY2 form. If every store already has one, event 68
					// runs instead.
					for(int loop_s = 0; loop_s < p_data.now_store.Length; loop_s++)
					{
						if(p_data.now_store[loop_s] == null)
							continue;

						if(p_data.now_store[loop_s].acting_leaderInstructId_ != -1)
							continue;

						SubForm newFm = new SubForm(TYPE_LEADER_STUDY2);
						newFm.nowStore_index = loop_s;

						return Push(newFm);
					}

					apdat_.ExecEvent(68, null, null);

					return true;
				}
			}
			else
			{
				// Every kind not matched above is set up by InitOtherTypes, and its result is returned.
				return InitOtherTypes();
			}

			return true;
		}
	}
}
