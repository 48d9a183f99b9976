/*
 * Runs one frame of input and timed logic for a pop-up SubForm, choosing the behaviour from type_
 * and handing every other type except TYPE_CLERK_JOBOFFER to UpdateRemainingWindows. Each branch advances frame_,
 * reads cursor and confirm keys from canvas_ and soft labels from apdat_, and moves between
 * screens by pushing child forms or dialogs and popping itself through FormManager. A pushed
 * dialog or child form stays in dialog_ or subForm_, and its result_ is checked on a later update
 * of this form, so the reaction comes after the child has closed. Choices are shared through the
 * static data.Menu cursor, p_data indices and ManagePlan.acting_dataAry, which later timed
 * branches such as the reform and store fades read back. Branches that push or pop often return
 * that call's result; every other path ends at the final return true.
 */
using data;
using form;
using game;
using java.lang;
using java.util;
using kairo.unity.form;
using kairo.unity.ui;
using kairo.unity.util;
using static kairo.common.cfg.Config;
namespace form
{
	public partial class SubForm : MyFormBase
	{
		private bool UpdateManagementWindows()
		{
			FormManager instance = FormManager.GetInstance();
			// Menu setup. On page_ 0 a cursor moves over the current store's menu_set slots, three
			// to a row, and MENUSET_TOPINDEX stands for the store-selector row above the grid. On
			// page_ 1 a three-entry action list applies to the chosen slot.
			if (this.type_ == TYPE_MENU_SET)
			{
				this.frame_++;
				// dialog_ holds the exit confirmation pushed further down. A result_ of 0
				// refreshes the new marks and pops this form. Any other result only clears
				// dialog_, so the question can be asked again.
				if (this.dialog_ != null)
				{
					if (this.dialog_.result_ == 0)
					{
						this.dialog_ = null;
                        p_data.ChMenuAndFoodNewMark();
                        return instance.Pop();
					}
					this.dialog_ = null;
				}
				if (this.page_ == 0) {
					// On the top row the 524288 key drops into the grid at slot 0. Any other input
					// goes to SelectMoveStoreIndex, so this row changes which store's menu is
					// being edited.
					if (data.Menu.menuSet_index == MENUSET_TOPINDEX)
					{
						if (this.canvas_.CheckKeyRepeat(524288))
						{
							data.Menu.menuSet_index = 0;
						}
						else
						{
							data.Menu.menuSet_storeIndex = p_data.SelectMoveStoreIndex(data.Menu.menuSet_storeIndex);
						}
					}
					else
					{
						// Grid steps by row. With 9 slots and the cursor on 4, the 131072 key
						// gives (4-3+9)%9 = 1; pressed again from 1 it goes to the top row because
						// 1 < 3. The 524288 key gives 7 from 4 and is ignored on 7 because 10 is
						// not below 9.
						int menuCount = p_data.now_store[data.Menu.menuSet_storeIndex].menu_set.Length;
						if (this.canvas_.CheckKeyRepeat(131072))
						{
							if (data.Menu.menuSet_index >= 3)
							{
								data.Menu.menuSet_index = (data.Menu.menuSet_index - 3 + menuCount) % menuCount;
							}
							else
							{
								data.Menu.menuSet_index = MENUSET_TOPINDEX;
							}
						}
						if (this.canvas_.CheckKeyRepeat(524288) && data.Menu.menuSet_index + 3 < menuCount)
						{
							data.Menu.menuSet_index = (data.Menu.menuSet_index + 3 + menuCount) % menuCount;
						}
						// Sideways steps are blocked at the row edges: index%3 of 0 blocks the
						// 65536 step and 2 blocks the 262144 step. With a partial last row the
						// modulo can still carry the cursor, e.g. 8 slots and cursor 7 give
						// (7+1+8)%8 = 0.
						if (this.canvas_.CheckKeyRepeat(65536) && data.Menu.menuSet_index % 3 != 0)
						{
							data.Menu.menuSet_index = (data.Menu.menuSet_index - 1 + menuCount) % menuCount;
						}
						if (this.canvas_.CheckKeyRepeat(262144) && data.Menu.menuSet_index % 3 != 2)
						{
							data.Menu.menuSet_index = (data.Menu.menuSet_index + 1 + menuCount) % menuCount;
						}
					}
				}
				else if (this.page_ == 1)
				{
					// The action list wraps in both directions: from 0 the 131072 key gives
					// (0-1+3)%3 = 2, and from 2 the 524288 key gives 0.
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.select_ = (this.select_ - 1 + 3) % 3;
					}
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.select_ = (this.select_ + 1) % 3;
					}
				}
				// Confirm is a pulse of key 1048576. In DEBUG_CMD builds, holding the key state
				// 64 also confirms. Every branch below repeats the same test.
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					if (data.Menu.menuSet_index == MENUSET_TOPINDEX)
					{
						data.Menu.menuSet_index = 0;
					}
					else if (this.page_ == 0)
					{
						// When value1_ is 1, or the slot holds MENUSET_TOPINDEX, confirming skips
						// the action list and opens TYPE_MENU_SELECT directly. Otherwise page_ 1
						// opens with its cursor reset to 0.
						if (this.value1_ == 1 || p_data.now_store[data.Menu.menuSet_storeIndex].menu_set[data.Menu.menuSet_index] == MENUSET_TOPINDEX)
						{
							SubForm selectForm = new SubForm(TYPE_MENU_SELECT);
							return base.Push(selectForm);
						}
						this.page_ = 1;
						this.select_ = 0;
					}
					else if (this.page_ == 1)
					{
						// page_ is reset before the push, so this form is back on the grid when
						// the child closes. Entry 0 runs event 65 and opens food
						// selection, entry 1 opens menu selection, and entry 2 opens the
						// information screen.
						this.page_ = 0;
						if (this.select_ == 0)
						{
							this.apdat_.ExecEvent(65, null, null);
							return base.Push(new SubForm(TYPE_MENUSTREN_FOODSELECT));
						}
						if (this.select_ == 1)
						{
							SubForm selectForm = new SubForm(TYPE_MENU_SELECT);
							return base.Push(selectForm);
						}
						if (this.select_ == 2)
						{
							SubForm infoForm = new SubForm(TYPE_MENU_INFO);
							return base.Push(infoForm);
						}
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2)) 
				{
					// Soft label 2 backs out. With value1_ 0 the form pops at once. With value1_ 1
					// a BUTTONSTR_HAI_IIE dialog is pushed instead, and the pop happens through
					// the dialog_ check above. From page_ 1 it only returns to the grid and
					// redraws all forms.
					if (this.page_ == 0) {
						if (this.value1_ == 0)
						{
                            p_data.ChMenuAndFoodNewMark();
                            instance.Pop();
						}
						else
						{
							this.dialog_ = MakeDialog("ﾒﾆｭｰ設定を終了して<br>よろしいですか", BUTTONSTR_HAI_IIE);
							return base.Push(this.dialog_);
						}
					}
					else
					{
						this.page_ = 0;
						this.formMan_.DrawAllForms();
					}
				}
				else if (this.apdat_.IsPushSoftLabel(14))
				{
					if (this.page_ == 0)
					{
						SubForm infoForm = new SubForm(TYPE_MENU_INFO);
						return base.Push(infoForm);
					}
				}
				else if (this.apdat_.IsPushSoftLabel(8)) 
				{
					// Soft label 8 clears the slot under the cursor through RemoveMenuSet and
					// returns to page_ 0. It is ignored on the top row, where menuSet_index is not
					// a slot.
					if (data.Menu.menuSet_index != MENUSET_TOPINDEX)
					{
						data.Menu.RemoveMenuSet(p_data.now_store[data.Menu.menuSet_storeIndex], data.Menu.menuSet_index);
						this.page_ = 0;
					}
				}
			}
			else if (this.type_ == TYPE_GUESTOLDER_MENUSELECT)
			{
				// Ordering for a seated customer uses the same three-per-row grid as menu setup.
				// Confirming asks about the highlighted dish, and soft label 2 asks about ordering
				// nothing. The dialog's value1_ records which question was asked.
				this.frame_++;
				if (this.dialog_ != null)
				{
					// On a confirmed answer the form pops first, and then the customer from
					// nowStore_index and human_index is changed. value1_ 1 clears the customer's
					// script and queues the commands shown, ending with state 10. value1_ 2
					// appends {menu id, 1} to older_menu, passes the dish to the human manager for
					// the customer's table and calls CustomerGetStoreEva with 1.
					if (this.dialog_.result_ == 0)
					{
						instance.Pop();
						Human humanFromId = this.apdat_.hm.GetHumanFromId(this.nowStore_index, this.human_index);
						if (this.dialog_.value1_ == 1)
						{
							humanFromId.ClearScript();
							humanFromId.AddCommandFlagOff(28);
							humanFromId.Proc_registPartChair(humanFromId);
							humanFromId.AddCommandChangeSeb(0);
							humanFromId.AddCommandChangeState(10);
						}
						else if (this.dialog_.value1_ == 2)
						{
							// The dish is read again from the static cursor at answer time, so
							// menuSet_index must still point at the slot that was asked about.
							Menu menu = this.apdat_.menu_[p_data.now_store[data.Menu.menuSet_storeIndex].menu_set[data.Menu.menuSet_index]];
							humanFromId.older_menu.AddElement(new int[]
							{
								menu.id_,
								1
							});
							this.apdat_.hm.OlderDish(humanFromId.map_id, humanFromId.use_tableSetMath.index, menu.id_);
							data.PlayerData.CustomerGetStoreEva(1, humanFromId);
						}
						this.dialog_ = null;
						return true;
					}
					this.dialog_ = null;
				}
				if (data.Menu.menuSet_index == MENUSET_TOPINDEX)
				{
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						data.Menu.menuSet_index = 0;
					}
				}
				else
				{
					int menuCount = p_data.now_store[data.Menu.menuSet_storeIndex].menu_set.Length;
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						if (data.Menu.menuSet_index >= 3)
						{
							data.Menu.menuSet_index = (data.Menu.menuSet_index - 3 + menuCount) % menuCount;
						}
						else
						{
							data.Menu.menuSet_index = MENUSET_TOPINDEX;
						}
					}
					if (this.canvas_.CheckKeyRepeat(524288) && data.Menu.menuSet_index + 3 < menuCount)
					{
						data.Menu.menuSet_index = (data.Menu.menuSet_index + 3 + menuCount) % menuCount;
					}
					if (this.canvas_.CheckKeyRepeat(65536) && data.Menu.menuSet_index % 3 != 0)
					{
						data.Menu.menuSet_index = (data.Menu.menuSet_index - 1 + menuCount) % menuCount;
					}
					if (this.canvas_.CheckKeyRepeat(262144) && data.Menu.menuSet_index % 3 != 2)
					{
						data.Menu.menuSet_index = (data.Menu.menuSet_index + 1 + menuCount) % menuCount;
					}
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					if (data.Menu.menuSet_index == MENUSET_TOPINDEX)
					{
						data.Menu.menuSet_index = 0;
					}
					else if (p_data.now_store[data.Menu.menuSet_storeIndex].menu_set[data.Menu.menuSet_index] != MENUSET_TOPINDEX)
					{
						// Only a slot not holding MENUSET_TOPINDEX can be ordered; confirming on
						// such a slot does nothing.
						Menu selectedMenu = this.apdat_.menu_[p_data.now_store[data.Menu.menuSet_storeIndex].menu_set[data.Menu.menuSet_index]];
						this.dialog_ = MakeDialog(LT("<0>で<br>よろしいですか", selectedMenu.name_), BUTTONSTR_HAI_IIE);
						this.dialog_.value1_ = 2;
						return base.Push(this.dialog_);
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					this.dialog_ = MakeDialog("ﾒﾆｭｰを選択しないで<br>よろしいですか", BUTTONSTR_HAI_IIE);
					this.dialog_.value1_ = 1;
					return base.Push(this.dialog_);
				}
				else if (this.apdat_.IsPushSoftLabel(14) && this.page_ == 0)
				{
					SubForm infoForm = new SubForm(TYPE_MENU_INFO);
					return base.Push(infoForm);
				}
			}
			else if (this.type_ == TYPE_LEADER_STUDY)
			{
				// Manager instructions, step one: select_ picks a store slot through
				// SelectMoveStoreIndexUpDown.
				this.frame_++;
				this.select_ = p_data.SelectMoveStoreIndexUpDown(this.select_);
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					Store store = p_data.now_store[this.select_];
					if (store == null)
					{
						return true;
					}
					// A null slot is ignored. A store with no acting instruction (-1) opens the
					// instruction list for that slot. A store already running one gets the
					// event 48 with the one-based slot and the plan name joined by
					// a tab; select_ 0 and plan name N give "1\tN".
					if (store.acting_leaderInstructId_ == -1)
					{
						SubForm studyForm = new SubForm(TYPE_LEADER_STUDY2);
						studyForm.nowStore_index = this.select_;
						return base.Push(studyForm);
					}
					ManagePlan managePlan = this.apdat_.mplan_[store.acting_leaderInstructId_];
					this.apdat_.ExecEvent(48, (this.select_ + 1) + "\t" + managePlan.name_, null);
					return true;
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
				}
			}
			else if (this.type_ == TYPE_LEADER_STUDY2)
			{
				// Instruction list for slot nowStore_index. ary1 holds the ManagePlan entries, and
				// select_ indexes it.
				this.frame_++;
				if (this.ary1.Size() == 0)
				{
					return instance.Pop();
				}
				if (this.subForm_ != null)
				{
					// subForm_ is the option form a plan returned from SelectLeaderInstruct, and
					// its result_ 0 commits the plan for the slot that form carries.
					// DecideLeaderInstruct returning 1 goes back to frmGame_ and returning 2 shows
					// a dialog. Any other result falls through to normal input.
					if (this.subForm_.result_ == 0)
					{
						ManagePlan chosenPlan = (ManagePlan)this.ary1.ElementAt(this.select_);
						int decideResult = chosenPlan.DecideLeaderInstruct(this.subForm_.nowStore_index);
						this.subForm_ = null;
						if (decideResult == 1)
						{
							this.formMan_.ChangeCurrentForm(this.apdat_.frmGame_, false);
							// Event 209 runs only while CheckAlreadyEvent(209) is false, for a
							// task 4 plan whose target store (acting_dataAry[0]) has a smaller
							// extend_num than the store in slot taskOpt_storeNumber_. The 0 to 2
							// range check keeps that slot inside now_store.
							if (!this.apdat_.CheckAlreadyEvent(209) && chosenPlan.task_ == 4)
							{
								int storeId = -1;
								if (chosenPlan.acting_dataAry.Length >= 1)
								{
									storeId = chosenPlan.acting_dataAry[0];
								}
								if (chosenPlan.taskOpt_storeNumber_ >= 0 && chosenPlan.taskOpt_storeNumber_ <= 2 && storeId != -1)
								{
									Store currentStore = p_data.now_store[chosenPlan.taskOpt_storeNumber_];
									Store targetStore = this.apdat_.store_[storeId];
									if (currentStore != null && currentStore.extend_num > targetStore.extend_num)
									{
										this.apdat_.ExecEvent(209, null, null);
									}
								}
							}
							// After a commit the new_ flag is cleared on every plan, not only on
							// the chosen one.
							this.apdat_.ExecEvent(EVENTID_015_PLAN, null, null);
							for (int i = 0; i < this.apdat_.mplan_.Length; i++)
							{
								this.apdat_.mplan_[i].new_ = false;
							}
							return true;
						}
						if (decideResult == 2)
						{
							this.dialog_ = MakeDialog("資金が足りません");
							return base.Push(this.dialog_);
						}
					}
					this.subForm_ = null;
				}
				// prevSelect lets the explanation text be rebuilt only when the cursor really
				// moves. The layout is 218 by 38 with speed 2000, and Flush is called right after
				// SetText; elsewhere in this method the same call finishes text that has not
				// reached IsEnd.
				int prevSelect = this.select_;
				int planCount = this.ary1.Size();
				if (this.canvas_.CheckKeyRepeat(131072))
				{
					this.select_ = (this.select_ - 1 + planCount) % planCount;
				}
				if (this.canvas_.CheckKeyRepeat(524288))
				{
					this.select_ = (this.select_ + 1) % planCount;
				}
				if (prevSelect != this.select_)
				{
					ManagePlan selectedPlan = (ManagePlan)this.ary1.ElementAt(this.select_);
					this.textLay_ = new TextLayout();
					this.textLay_.SetSize(218f, 38f);
					this.textLay_.SetSpeed(2000);
					this.textLay_.SetColor(SC_WINDOW_BLACK);
					this.textLay_.SetLineSpace(4);
					this.textLay_.SetText(selectedPlan.explain_);
					this.textLay_.Flush();
				}
				this.value1_ = this.select_;
				// Keeps select_ inside a five-row window. With scrollValue_ 0 and select_ 7, 0+5
				// <= 7, so scrollValue_ becomes 3 and rows 3 to 7 show. Moving back to 2 sets
				// scrollValue_ to 2.
				int visibleRows = 5;
				if (this.scrollValue_ > this.select_)
				{
					this.scrollValue_ = this.select_;
				}
				if (this.scrollValue_ + visibleRows <= this.select_)
				{
					this.scrollValue_ = this.select_ - visibleRows + 1;
				}
				// Confirming marks the plan as seen and asks it for an option form. When a form is
				// returned, it is pushed with this slot and the plan id, and the commit waits for
				// its result_. When none is returned, the plan is decided at once, with the same
				// results 1 and 2 as above.
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					ManagePlan decidedPlan = (ManagePlan)this.ary1.ElementAt(this.select_);
					decidedPlan.new_ = false;
					this.subForm_ = decidedPlan.SelectLeaderInstruct();
					if (this.subForm_ != null)
					{
						this.subForm_.nowStore_index = this.nowStore_index;
						this.subForm_.mplan_index = decidedPlan.id_;
						base.Push(this.subForm_);
					}
					else
					{
						int instructResult = decidedPlan.DecideLeaderInstruct(this.nowStore_index);
						if (instructResult == 1)
						{
							this.formMan_.ChangeCurrentForm(this.apdat_.frmGame_, false);
							this.apdat_.ExecEvent(EVENTID_015_PLAN, null, null);
							for (int j = 0; j < this.apdat_.mplan_.Length; j++)
							{
								this.apdat_.mplan_[j].new_ = false;
							}
							return true;
						}
						if (instructResult == 2)
						{
							this.dialog_ = MakeDialog("資金が足りません");
							return base.Push(this.dialog_);
						}
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
					// Backing out also clears new_ on every plan, the same as a commit does.
					for (int i = 0; i < apdat_.mplan_.Length; i++)
                    {
                    	apdat_.mplan_[i].new_ = false;
                   	}
				}
			}
			else if (this.type_ == TYPE_TABLE_INFO)
			{
				// Table detail for setmath_node[setMath_index] of the current store's map. A
				// confirmed removal puts the placed set back in stock by incrementing haveNum_
				// before clearing furniture_set, then pops.
				if (this.dialog_ != null)
				{
					if (this.dialog_.result_ == 0)
					{
						this.dialog_ = null;
						SetMath setMath = this.apdat_.GetMaps()[this.apdat_.GetNowStoreIndex()].setmath_node[this.setMath_index];
						if (setMath.furniture_set != null)
						{
							setMath.furniture_set.haveNum_++;
							setMath.furniture_set = null;
						}
						return instance.Pop();
					}
					this.dialog_ = null;
				}
				this.frame_++;
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					SubForm changeForm = new SubForm(TYPE_TABLE_CHANGE);
					changeForm.setMath_index = this.setMath_index;
					return base.Push(changeForm);
				}
				if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(11))
				{
					// Soft label 11 asks about removal only when a set is placed on this table.
					SetMath tableMath = this.apdat_.GetMaps()[this.apdat_.GetNowStoreIndex()].setmath_node[this.setMath_index];
					FurnitureSet furnitureSet = tableMath.furniture_set;
					if (furnitureSet != null)
					{
						this.dialog_ = MakeDialog(LT("<0>を<br>撤去します", furnitureSet.name_), BUTTONSTR_HAI_IIE);
						return base.Push(this.dialog_);
					}
				}
			}
			else if (this.type_ == TYPE_TABLE_CHANGE)
			{
				// Table choice list. ary1 holds JInteger furniture-set ids, and -1 is the entry
				// for storing the current set away. haveNum_ counts the sets in stock and is
				// adjusted together with furniture_set on the paths below.
				if (this.dialog_ != null)
				{
					// Confirmed dialog. Id -1 clears the table and returns to the game screen.
					// Otherwise the set is bought only if cost_ does not exceed lngs[0], so a cost
					// equal to the funds is accepted; it is charged through SubMoney(cost, 0) and
					// added to stock. value1_ 1 also builds it on the table, while other values,
					// such as the 2 from the buy-only label, only run the purchase event.
					if (this.dialog_.result_ == 0)
					{
						SetMath setMath = this.apdat_.GetMaps()[this.apdat_.GetNowStoreIndex()].setmath_node[this.setMath_index];
						int furnitureId = ((JInteger)this.ary1.ElementAt(this.select_)).IntValue();
						if (furnitureId == -1)
						{
							if (setMath.furniture_set != null)
							{
								setMath.furniture_set = null;
							}
							this.formMan_.ChangeCurrentForm(this.apdat_.frmGame_, false);
							this.UpdateFSetNewMark();
							return true;
						}
						FurnitureSet furnitureSet = this.apdat_.furnitureSet_[furnitureId];
						if (furnitureSet.cost_ > this.apdat_.save_.lngs[0])
						{
							base.Push(MakeDialog("資金が足りません"));
						}
						else
						{
							this.apdat_.SubMoney(furnitureSet.cost_, 0);
							furnitureSet.haveNum_++;
							if (this.dialog_.value1_ == 1)
							{
								setMath.BuildTable(furnitureSet.id_);
								this.formMan_.ChangeCurrentForm(this.apdat_.frmGame_, false);
								this.UpdateFSetNewMark();
								this.apdat_.frmGame_.SetAllDraw();
								p_data.SetHumanAppearData(this.apdat_.GetNowStoreIndex());
								this.apdat_.ExecEvent(EVENTID_004_FURNITURE, furnitureSet.name_, null);
								// ChGenePopularOver50 is called with true only on this confirmed
								// build and with false on the direct build paths below.
								this.ChGenePopularOver50(true);
								// Every build path checks this: EVENTID_212_CH5_WAKU4 runs while
								// not yet recorded as run, for a set with setSize_ 4 whose
								// funiture_[1] is not -1.
								if (!this.apdat_.CheckAlreadyEvent(EVENTID_212_CH5_WAKU4) && furnitureSet.setSize_ == 4 && furnitureSet.funiture_[1] != -1)
								{
									this.apdat_.ExecEvent(EVENTID_212_CH5_WAKU4, null, null);
								}
							}
							else
							{
								this.apdat_.ExecEvent(EVENTID_004_FURNITURE, furnitureSet.name_, null);
							}
							this.dialog_ = null;
							return true;
						}
					}
					this.dialog_ = null;
				}
				this.frame_++;
				// The list wraps: with 6 entries, select_ 0 stepped back gives (0-1+6)%6 = 5. The
				// window below keeps nine rows visible with the same scroll rule as the
				// instruction list.
				if (this.canvas_.CheckKeyRepeat(131072))
				{
					this.select_ = (this.select_ - 1 + this.ary1.Size()) % this.ary1.Size();
				}
				if (this.canvas_.CheckKeyRepeat(524288))
				{
					this.select_ = (this.select_ + 1) % this.ary1.Size();
				}
				int visibleRows = 9;
				if (this.scrollValue_ > this.select_)
				{
					this.scrollValue_ = this.select_;
				}
				if (this.scrollValue_ + visibleRows <= this.select_)
				{
					this.scrollValue_ = this.select_ - visibleRows + 1;
				}
				// Confirm without a dialog. Id -1 asks to store the current set away and does
				// nothing on an empty table.
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					SetMath targetMath = this.apdat_.GetMaps()[this.apdat_.GetNowStoreIndex()].setmath_node[this.setMath_index];
					int selectedId = ((JInteger)this.ary1.ElementAt(this.select_)).IntValue();
					if (selectedId == -1)
					{
						FurnitureSet currentSet = targetMath.furniture_set;
						if (currentSet != null)
						{
							this.dialog_ = MakeDialog(LT("<0>を<br>倉庫にしまいます", currentSet.name_), BUTTONSTR_HAI_IIE);
							return base.Push(this.dialog_);
						}
					}
					else
					{
						FurnitureSet selectedSet = this.apdat_.furnitureSet_[selectedId];
						// Choosing the set already on the table leaves it in place. It returns to
						// the game screen, shows system dialog 1 on frmGame_ and decrements that
						// set's haveNum_.
						if (targetMath.furniture_set != null && targetMath.furniture_set.id_ == selectedSet.id_)
						{
							instance.Pop();
							this.formMan_.ChangeCurrentForm(this.apdat_.frmGame_, false);
							this.UpdateFSetNewMark();
							this.apdat_.frmGame_.Push(MakeSystemDialog(1, selectedSet.name_));
							targetMath.furniture_set.haveNum_--;
							return true;
						}
						// A set with none in stock is bought and built in one step if its cost_ is
						// not above lngs[0]. If it costs more, a dialog is pushed and nothing
						// changes.
						if (selectedSet.haveNum_ == 0)
						{
							if (selectedSet.cost_ > this.apdat_.save_.lngs[0])
							{
								base.Push(MakeDialog("資金が足りません"));
							}
							else
							{
								this.apdat_.SubMoney(selectedSet.cost_, 0);
								selectedSet.haveNum_++;
								targetMath.BuildTable(selectedSet.id_);
								this.formMan_.ChangeCurrentForm(this.apdat_.frmGame_, false);
								this.apdat_.frmGame_.SetAllDraw();
								this.UpdateFSetNewMark();
								p_data.SetHumanAppearData(this.apdat_.GetNowStoreIndex());
								this.ChGenePopularOver50(false);
								this.apdat_.ExecEvent(EVENTID_004_FURNITURE, selectedSet.name_, null);
								if (!this.apdat_.CheckAlreadyEvent(EVENTID_212_CH5_WAKU4) && selectedSet.setSize_ == 4 && selectedSet.funiture_[1] != -1)
								{
									this.apdat_.ExecEvent(EVENTID_212_CH5_WAKU4, null, null);
								}
								return true;
							}
						}
						else
						{
							// A set in stock is built with no charge, and system dialog 0 is
							// pushed instead of the purchase event.
							targetMath.BuildTable(selectedSet.id_);
							this.formMan_.ChangeCurrentForm(this.apdat_.frmGame_, false);
							this.UpdateFSetNewMark();
							p_data.SetHumanAppearData(this.apdat_.GetNowStoreIndex());
							this.ChGenePopularOver50(false);
							this.apdat_.Push(MakeSystemDialog(0, selectedSet.name_));
							if (!this.apdat_.CheckAlreadyEvent(EVENTID_212_CH5_WAKU4) && selectedSet.setSize_ == 4 && selectedSet.funiture_[1] != -1)
							{
								this.apdat_.ExecEvent(EVENTID_212_CH5_WAKU4, null, null);
							}
							return true;
						}
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					// Backing out decrements haveNum_ of the set still on the table, the same
					// adjustment made when that set is chosen again, then pops and refreshes the
					// new marks.
					Map map = this.apdat_.GetMaps()[this.apdat_.GetNowStoreIndex()];
					SetMath backMath = map.setmath_node[this.setMath_index];
					if (backMath.furniture_set != null)
					{
						backMath.furniture_set.haveNum_--;
					}
					instance.Pop();
					this.UpdateFSetNewMark();
				}
				else if (this.apdat_.IsPushSoftLabel(16))
				{
					// Soft label 16 offers to buy the highlighted set without placing it. The
					// dialog's value1_ 2 sends the answer to the buy-only path. It is ignored on
					// the -1 entry.
					int buyId = ((JInteger)this.ary1.ElementAt(this.select_)).IntValue();
					if (buyId != -1)
					{
						FurnitureSet buySet = this.apdat_.furnitureSet_[buyId];
						this.dialog_ = MakeDialog(LT("<0>を購入しますか<br>購入費：<1>", buySet.name_ + "\t" + YEN("円", buySet.cost_)), BUTTONSTR_HAI_IIE);
						this.dialog_.value1_ = 2;
						return base.Push(this.dialog_);
					}
				}
			}
			else if (this.type_ == TYPE_STORE_START)
			{
				// Notice screens up to TYPE_TVNEWS only close: confirm and soft label 2 both pop.
				this.frame_++;
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					instance.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
				}
			}
			else if (this.type_ == TYPE_AREA_START)
			{
				this.frame_++;
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					instance.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
				}
			}
			else if (this.type_ == TYPE_TVNEWS)
			{
				this.frame_++;
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					instance.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
				}
			}
			else if (this.type_ == TYPE_AREA_INFO || this.type_ == TYPE_AREA_INFO_FROM_M)
			{
				// frame_ wraps to 0 instead of overflowing: at int.MaxValue - 1 the sum is
				// int.MaxValue, and the modulo gives 0. While Area_update leaves AREA_MOVE_CNT
				// nonzero, the frame takes no input.
				this.frame_ = (this.frame_ + 1) % int.MaxValue;
				p_data.Area_update(this);
				if (p_data.AREA_MOVE_CNT != 0)
				{
					return true;
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					// In TYPE_AREA_INFO, page_ holds a store id and mplan_index the plan being set
					// up. The loop finds the now_store slot whose store has that id, and
					// storeIndex stays -1 when no slot holds it. A task 4 plan halves the cost by
					// integer division, so 30001 becomes 15000.
					if (this.type_ == TYPE_AREA_INFO)
					{
						ManagePlan plan = this.apdat_.mplan_[this.mplan_index];
						int storeIndex = -1;
						for (int k = 0; k < p_data.now_store.Length; k++)
						{
							if (p_data.now_store[k] != null)
							{
								if (p_data.now_store[k].id_ == this.page_)
								{
									storeIndex = k;
									break;
								}
							}
						}
						bool halfCost = false;
						if (plan.task_ == 4)
						{
							halfCost = true;
						}
						// Task 12 needs a store held in a slot. If extend_num is 2 or more, or the
						// store runs a task 4 instruction, an event runs and nothing is charged.
						// Otherwise the cost is cost_ at ClampMax(extend_num + 1, 2), which is
						// cost_[1] for extend_num 0. On payment acting_dataAry gets the store id,
						// taskOpt_storeNumber_ the slot, and extendable_num_ drops by one.
						if (plan.task_ == 12)
						{
							if (storeIndex != -1)
							{
								Store store = this.apdat_.store_[this.page_];
								if (store.extend_num >= 2)
								{
									this.apdat_.ExecEvent(84, null, null);
									return true;
								}
								if (store.acting_leaderInstructId_ != -1)
								{
									ManagePlan actingPlan = this.apdat_.mplan_[store.acting_leaderInstructId_];
									if (actingPlan.task_ == 4)
									{
										this.apdat_.ExecEvent(85, null, null);
										return true;
									}
								}
								int extendIndex = main.AppData.ClampMax(store.extend_num + 1, 2);
								int extendCost = store.cost_[extendIndex];
								if (halfCost)
								{
									extendCost /= 2;
								}
								if (extendCost > this.apdat_.save_.lngs[0])
								{
									return base.Push(MakeDialog("資金が足りません"));
								}
								this.apdat_.SubMoney(extendCost, 3);
								plan.acting_dataAry = new int[]
								{
									this.page_
								};
								plan.taskOpt_storeNumber_ = storeIndex;
								p_data.extendable_num_--;
								// When this form is the subForm_ of the instruction list above,
								// this result_ of 0 is what makes that list call
								// DecideLeaderInstruct.
								this.result_ = 0;
								instance.Pop();
							}
							else
							{
								this.apdat_.ExecEvent(81, null, null);
							}
						}
						else if (storeIndex != -1)
						{
							// Any other plan on a store already held gets an event carrying the
							// one-based slot as text; slot 1 gives "2".
							this.apdat_.ExecEvent(52, storeIndex + 1 + string.Empty, null);
						}
						else
						{
							// A store in no slot is opened at its cost_[extend_num], halved for
							// task 4. Only acting_dataAry is set here, and the store-opening fade
							// below reads the store id from acting_dataAry[0].
							Store newStore = this.apdat_.store_[this.page_];
							int openCost = newStore.cost_[newStore.extend_num];
							if (halfCost)
							{
								openCost /= 2;
							}
							if (openCost > this.apdat_.save_.lngs[0])
							{
								return base.Push(MakeDialog("資金が足りません"));
							}
							this.apdat_.SubMoney(openCost, 3);
							plan.acting_dataAry = new int[]
							{
								this.page_
							};
							this.result_ = 0;
							instance.Pop();
						}
					}
					else if (this.type_ == TYPE_AREA_INFO_FROM_M)
					{
						instance.Pop();
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
				}
			}
			else if (this.type_ == TYPE_PAYSALARY)
			{
				this.frame_++;
				if (this.canvas_.CheckKeyRepeat(131072))
				{
					this.select_ = (this.select_ - 1 + 2) % 2;
				}
				if (this.canvas_.CheckKeyRepeat(524288))
				{
					this.select_ = (this.select_ + 1) % 2;
				}
				// Two entries. Entry 0 charges GetSalaryPay through SubMoney(pay, 2), calls
				// ResetClerkWorkMonthNum, pops and then runs the salary event. Entry 1 opens
				// TYPE_CLERK_ALL on page_ 2. This screen checks no soft label.
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					if (this.select_ == 0)
					{
						int salaryPay = p_data.GetSalaryPay();
						this.apdat_.SubMoney(salaryPay, 2);
						p_data.ResetClerkWorkMonthNum();
						instance.Pop();
						this.apdat_.ExecEvent(EVENTID_014_PAYSALARY, null, null);
					}
					else if (this.select_ == 1)
					{
						SubForm clerkForm = new SubForm(TYPE_CLERK_ALL);
						clerkForm.page_ = 2;
						return base.Push(clerkForm);
					}
				}
			}
			else if (this.type_ == TYPE_PAYSALARY_LIST)
			{
				this.frame_++;
				if (this.canvas_.CheckKeyRepeat(131072))
				{
					this.select_ = (this.select_ - 1 + 2) % 2;
				}
				if (this.canvas_.CheckKeyRepeat(524288))
				{
					this.select_ = (this.select_ + 1) % 2;
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					instance.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
				}
			}
			else if (this.type_ == TYPE_FOODSEARCH_PLACE)
			{
				// Food-search place list; ary1 holds FoodSeach entries. A confirmed cancel dialog
				// pops, runs EVENTID_012_CH11_RETUMBULE and clears new_ on every place.
				this.frame_++;
				if (this.dialog_ != null)
				{
					if (this.dialog_.result_ == 0)
					{
						this.dialog_ = null;
						instance.Pop();
						this.apdat_.ExecEvent(EVENTID_012_CH11_RETUMBULE, null, null);
						for (int l = 0; l < this.ary1.Size(); l++)
						{
							FoodSeach foodSeach = (FoodSeach)this.ary1.ElementAt(l);
							foodSeach.new_ = false;
						}
					}
					this.dialog_ = null;
				}
				int placeCount = this.ary1.Size();
				if (this.canvas_.CheckKeyRepeat(131072))
				{
					this.select_ = (this.select_ - 1 + placeCount) % placeCount;
				}
				if (this.canvas_.CheckKeyRepeat(524288))
				{
					this.select_ = (this.select_ + 1) % placeCount;
				}
				int visibleRows = 7;
				if (this.scrollValue_ > this.select_)
				{
					this.scrollValue_ = this.select_;
				}
				if (this.scrollValue_ + visibleRows <= this.select_)
				{
					this.scrollValue_ = this.select_ - visibleRows + 1;
				}
				// A place is accepted only if its cost_ is not above lngs[0]. It is charged
				// through SubMoney(cost, 4), and its id and GetMeterIndex are stored in p_data for
				// the search. After the place event runs and every new_ flag is cleared, the main
				// search form is pushed and the result of base.Pop() is returned.
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					FoodSeach selectedPlace = (FoodSeach)this.ary1.ElementAt(this.select_);
					if (selectedPlace.cost_ > this.apdat_.save_.lngs[0])
					{
						return base.Push(MakeDialog("資金が足りません"));
					}
					this.apdat_.SubMoney(selectedPlace.cost_, 4);
					p_data.selectFs_index = selectedPlace.id_;
					p_data.selectFs_conquestIndex = selectedPlace.GetMeterIndex();
					this.apdat_.ExecEvent(EVENTID_010_FS_PLACE, selectedPlace.name_, null);
					SubForm mainForm = new SubForm(TYPE_FOODSEARCH_MAIN);
					for (int m = 0; m < this.ary1.Size(); m++)
					{
						FoodSeach place = (FoodSeach)this.ary1.ElementAt(m);
						place.new_ = false;
					}
					base.Push(mainForm);
					return base.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					this.dialog_ = MakeDialog("今回の食材探索は中止しても<br>よろしいですか", BUTTONSTR_HAI_IIE);
					return base.Push(this.dialog_);
				}
			}
			else if (this.type_ == TYPE_FOODSEARCH_MAIN)
			{
				// Update_fs runs once per frame. In DEBUG_CMD builds it runs 2, 20 or 10 times
				// while the matching key state is held; the checks go in that order, so only the
				// first match counts.
				this.frame_++;
				int updateCount = 1;
				if (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(16))
				{
					updateCount = 2;
				}
				else if (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(32))
				{
					updateCount = 20;
				}
				else if (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64))
				{
					updateCount = 10;
				}
				for (int n = 0; n < updateCount; n++)
				{
					p_data.Update_fs();
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					// Confirm ends the search only once fs_end is 2. It pops, runs
					// EVENTID_187_LOCATION_RET if not already run, calls End_fs and plays BGM 1.
					if (p_data.fs_end == 2)
					{
						instance.Pop();
						if (!this.apdat_.CheckAlreadyEvent(EVENTID_187_LOCATION_RET))
						{
							this.apdat_.ExecEvent(EVENTID_187_LOCATION_RET, null, null);
						}
						p_data.End_fs();
						this.apdat_.PlayBgm(1);
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
				}
			}
			else if (this.type_ == TYPE_FOODSEARCH_LIST)
			{
				this.frame_++;
				// Read-only list over p_data.fs_ary. It has the same wrapping cursor and seven-row
				// window as the place list, and both confirm and soft label 2 close it.
				int searchCount = p_data.fs_ary.Size();
				if (this.canvas_.CheckKeyRepeat(131072))
				{
					this.select_ = (this.select_ - 1 + searchCount) % searchCount;
				}
				if (this.canvas_.CheckKeyRepeat(524288))
				{
					this.select_ = (this.select_ + 1) % searchCount;
				}
				int visibleRows = 7;
				if (this.scrollValue_ > this.select_)
				{
					this.scrollValue_ = this.select_;
				}
				if (this.scrollValue_ + visibleRows <= this.select_)
				{
					this.scrollValue_ = this.select_ - visibleRows + 1;
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					instance.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
				}
			}
			else if (this.type_ == TYPE_MASKCLERK)
			{
				this.frame_++;
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					instance.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
				}
			}
			else if (this.type_ == 60)
			{
				// Type 60 shows one store slot at a time in page_. Store.SetPopularEvaFromSubForm
				// is called only when SelectMoveStoreIndex actually changes the slot.
				this.frame_++;
				int prevPage = this.page_;
				this.page_ = p_data.SelectMoveStoreIndex(this.page_);
				if (prevPage != this.page_)
				{
					Store.SetPopularEvaFromSubForm(this.page_);
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					instance.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
				}
			}
			else if (this.type_ == TYPE_GUEST_INFOALL)
			{
				// Guest list. page_ picks one of six generations and select_ one of eight guests
				// in two columns of four, so select_%4 is the row. MENUSET_TOPINDEX marks the
				// generation row, where the sideways keys change generation with wrap: (0-1+6)%6 =
				// 5.
				this.frame_++;
				int generationCount = 6;
				if (this.select_ == MENUSET_TOPINDEX)
				{
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.select_ = 0;
					}
					else if (this.canvas_.CheckKeyRepeat(65536))
					{
						this.page_ = (this.page_ - 1 + generationCount) % generationCount;
					}
					else if (this.canvas_.CheckKeyRepeat(262144))
					{
						this.page_ = (this.page_ + 1 + generationCount) % generationCount;
					}
				}
				else if (this.canvas_.CheckKeyRepeat(131072))
				{
					if (this.select_ % 4 == 0)
					{
						this.select_ = MENUSET_TOPINDEX;
					}
					else
					{
						this.select_--;
					}
				}
				else if (this.canvas_.CheckKeyRepeat(524288))
				{
					if (this.select_ % 4 != 3)
					{
						this.select_++;
					}
				}
				else if (this.canvas_.CheckKeyRepeat(65536))
				{
					// Sideways moves past the edge turn the page. From select_ 1 the 65536 key
					// goes to the previous generation and to (1-4+8)%8 = 5, the same row in the
					// other column. From 5 the 262144 key goes to the next generation and to
					// (5+4+8)%8 = 1.
					if (this.select_ >= 4)
					{
						this.select_ -= 4;
					}
					else
					{
						this.page_ = (this.page_ - 1 + generationCount) % generationCount;
						this.select_ = (this.select_ - 4 + 8) % 8;
					}
				}
				else if (this.canvas_.CheckKeyRepeat(262144))
				{
					if (this.select_ < 4)
					{
						this.select_ += 4;
					}
					else
					{
						this.page_ = (this.page_ + 1 + generationCount) % generationCount;
						this.select_ = (this.select_ + 4 + 8) % 8;
					}
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					if (this.select_ != MENUSET_TOPINDEX)
					{
						// The guest is guest_[8 * generation.id_ + select_], so generation id 2
						// and select_ 5 give 21. state_ 0 runs event 69 instead of
						// opening the guest. Any other state pushes form type 25 with the guest
						// id.
						Generation generation = this.apdat_.generation_[this.page_];
						Guest guest = this.apdat_.guest_[8 * generation.id_ + this.select_];
						if (guest.state_ == 0)
						{
							this.apdat_.ExecEvent(69, null, null);
						}
						else
						{
							SubForm guestForm = new SubForm(25);
							guestForm.guest_index = guest.id_;
							return base.Push(guestForm);
						}
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
				}
			}
			else if (this.type_ == TYPE_SETLAYOUT)
			{
				// Layout change. page_ 0 to 2 each choose a Layout from the matching Vector in
				// ary1 through p_data.reform_index, and page_ 3 is the confirm row. The cursor
				// wraps over all four pages.
				this.frame_++;
				if (this.canvas_.CheckKeyRepeat(131072))
				{
					this.page_ = (this.page_ - 1 + 4) % 4;
				}
				if (this.canvas_.CheckKeyRepeat(524288))
				{
					this.page_ = (this.page_ + 1) % 4;
				}
				// value1_ is a short-lived marker. Its hundreds hold page_ * 2, plus 1 for the
				// 262144 direction, and its last two digits count down from 3. The 262144 key on
				// page_ 1 sets 303, and the next frames give 302, 301 and 300, where it stops
				// because 300 % 100 is 0.
				if (this.value1_ % 100 > 0)
				{
					this.value1_--;
				}
				if (this.page_ <= 2)
				{
					int layoutCount = ((Vector)this.ary1.ElementAt(this.page_)).Size();
					if (this.canvas_.CheckKeyRepeat(65536))
					{
						// Each category wraps: with 4 layouts, index 0 stepped back gives
						// (0-1+4)%4 = 3.
						p_data.reform_index[this.page_] = (p_data.reform_index[this.page_] - 1 + layoutCount) % layoutCount;
						this.value1_ = this.page_ * 200 + 3;
					}
					if (this.canvas_.CheckKeyRepeat(262144))
					{
						p_data.reform_index[this.page_] = (p_data.reform_index[this.page_] + 1) % layoutCount;
						this.value1_ = this.page_ * 200 + 100 + 3;
					}
				}
				// Confirm on a category row jumps to the confirm row. On the confirm row the three
				// chosen costs are summed and checked against lngs[0] first, so the dialog for a
				// cost above the funds appears even when the choice matches the store.
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					if (this.page_ < 3)
					{
						this.page_ = 3;
					}
					else
					{
						int totalCost = 0;
						for (int i = 0; i < 3; i++)
						{
							Vector vector = (Vector)this.ary1.ElementAt(i);
							Layout layout = (Layout)vector.ElementAt(p_data.reform_index[i]);
							totalCost += layout.cost_;
						}
						if (totalCost > this.apdat_.save_.lngs[0])
						{
							base.Push(MakeDialog("資金が足りません"));
						}
						else
						{
							ManagePlan plan = this.apdat_.mplan_[this.mplan_index];
							// unchanged stays true only when all three picks match the store: i 0
							// is compared with root_floor_, 1 with root_regi_ and 2 with
							// root_wall_. In that case an event runs and nothing is charged.
							bool unchanged = true;
							Store store = p_data.now_store[plan.taskOpt_storeNumber_];
							for (int i = 0; i < 3; i++)
							{
								Vector vector = (Vector)this.ary1.ElementAt(i);
								Layout layout = (Layout)vector.ElementAt(p_data.reform_index[i]);
								int currentRoot = 0;
								if (i == 0)
								{
									currentRoot = store.root_floor_;
								}
								else if (i == 1)
								{
									currentRoot = store.root_regi_;
								}
								else if (i == 2)
								{
									currentRoot = store.root_wall_;
								}
								if (currentRoot != layout.root_index_)
								{
									unchanged = false;
									break;
								}
							}
							if (unchanged)
							{
								this.apdat_.ExecEvent(62, null, null);
							}
							else
							{
								// Otherwise the total is charged through SubMoney(total, 3).
								// acting_dataAry gets four entries: the three layout ids in
								// category order, then the store slot. The TYPE_REFORM fade reads
								// them in that order.
								this.apdat_.SubMoney(totalCost, 3);
								this.result_ = 0;
								plan.acting_dataAry = new int[4];
								for (int i = 0; i < 3; i++)
								{
									Vector vector = (Vector)this.ary1.ElementAt(i);
									Layout layout = (Layout)vector.ElementAt(p_data.reform_index[i]);
									plan.acting_dataAry[i] = layout.id_;
								}
								plan.acting_dataAry[3] = plan.taskOpt_storeNumber_;
								instance.Pop();
							}
						}
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
				}
			}
			else if (this.type_ == TYPE_GET_TABLE)
			{
				// Reward screens share one timeline. The jingle plays on the first update, while
				// frame_ is still 0, and the last entry of anime_getTable is the end frame.
				// Confirm before that frame jumps frame_ to it, and confirm at or after it pops.
				if (this.frame_ == 0)
				{
					this.apdat_.PlayJingle(10);
				}
				this.frame_++;
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					if (this.frame_ >= this.anime_getTable[this.anime_getTable.Length - 1])
					{
						instance.Pop();
					}
					else
					{
						this.frame_ = this.anime_getTable[this.anime_getTable.Length - 1];
					}
				}
			}
			else if (this.type_ == TYPE_GET_GUEST)
			{
				// Same timeline as TYPE_GET_TABLE, including the anime_getTable end frame.
				if (this.frame_ == 0)
				{
					this.apdat_.PlayJingle(10);
				}
				this.frame_++;
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					if (this.frame_ >= this.anime_getTable[this.anime_getTable.Length - 1])
					{
						instance.Pop();
					}
					else
					{
						this.frame_ = this.anime_getTable[this.anime_getTable.Length - 1];
					}
				}
			}
			else if (this.type_ == TYPE_GET_NEWMENU)
			{
				// Same timeline again, also ending at the last anime_getTable entry.
				if (this.frame_ == 0)
				{
					this.apdat_.PlayJingle(10);
				}
				this.frame_++;
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					if (this.frame_ >= this.anime_getTable[this.anime_getTable.Length - 1])
					{
						instance.Pop();
					}
					else
					{
						this.frame_ = this.anime_getTable[this.anime_getTable.Length - 1];
					}
				}
			}
			else if (this.type_ == TYPE_JOB_CHANGE)
			{
				// Job change animation for clerkData_[clerkData_index] moving to job_[job_index].
				// The form takes no input until frame_ reaches anime_jobChange[4].
				ClerkData clerkData = this.apdat_.clerkData_[this.clerkData_index];
				Job job = this.apdat_.job_[this.job_index];
				this.frame_++;
				// At frame anime_jobChange[1] the gains are taken before SetJob. Each gain is the
				// display value for the new job minus disp_v_nonSkill, so 42 against 35 gives 7.
				// One effect is queued per value, two to a row at x offsets 0 and 98 and rows 20
				// apart from y 161, with y passed scaled by 1000.
				if (this.frame_ == anime_jobChange[1])
				{
					int[] upValues = new int[4];
					int[] dispValue = clerkData.GetDispValue(job);
					int[] disp_v_nonSkill = clerkData.disp_v_nonSkill;
					for (int i = 0; i < disp_v_nonSkill.Length; i++)
					{
						upValues[i] = dispValue[i] - disp_v_nonSkill[i];
						kairo.unity.util.Log.Info(string.Concat(new object[]
						{
							"■SubForm.java update2() i = ",
							i,
							", now = ",
							disp_v_nonSkill[i],
							", next = ",
							dispValue[i],
							", up = ",
							upValues[i]
						}), null);
					}
					// Effect i starts 8 * i frames later, and its third argument is shortened by
					// the same amount, so delay plus that argument is showTime for every effect.
					// showTime is the span from anime_jobChange[1] to anime_jobChange[4] minus the
					// 12-frame move.
					int delayStep = 8;
					int moveTime = 12;
					int showTime = anime_jobChange[4] - anime_jobChange[1] - moveTime;
					int velocity = (int)game.GameUtil.SetVStop(-5000f, moveTime / 2);
					int accel = (int)game.GameUtil.SetAStop(-5000f, moveTime / 2);
					for (int i = 0; i < disp_v_nonSkill.Length; i++)
					{
						int x = 99 + i % 2 * 98;
						int y = 161 + i / 2 * 20;
						this.apdat_.AddEffectMDevFinish(delayStep * i, moveTime, showTime - delayStep * i, x, y * 1000, velocity, accel, y * 1000, upValues[i]);
					}
					clerkData.SetJob(job.id_);
				}
				if (this.frame_ < anime_jobChange[4])
				{
					return true;
				}
				// After the animation, confirm pops. The flag checked on job_ depends on jobInfo_:
				// 4 for jobInfo_ 1, and 2 otherwise. When BitUtil.Check reports that flag unset,
				// event 53 runs.
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					instance.Pop();
					bool hasFlag = false;
					if (clerkData.jobInfo_ == 1)
					{
						if (BitUtil.Check(clerkData.job_.flag_, 4))
						{
							hasFlag = true;
						}
					}
					else if (BitUtil.Check(clerkData.job_.flag_, 2))
					{
						hasFlag = true;
					}
					if (!hasFlag)
					{
						this.apdat_.ExecEvent(53, null, null);
					}
				}
			}
			else if (this.type_ == TYPE_JOB_CHANGE_SETSKILL)
			{
				// Skill setup with three slots. Slot 0, when the job's learn_skillId[0] is not -1,
				// only runs an event. Any other slot stores its number in
				// p_data.clerk_skillSet_index and opens skill selection for the same clerk.
				// Leaving asks first, and the dialog_ check above pops on result_ 0.
				ClerkData clerkData = this.apdat_.clerkData_[this.clerkData_index];
				if (this.dialog_ != null)
				{
					if (this.dialog_.result_ == 0)
					{
						this.dialog_ = null;
						return instance.Pop();
					}
					this.dialog_ = null;
				}
				this.frame_++;
				int slotCount = 3;
				if (this.canvas_.CheckKeyRepeat(131072))
				{
					this.select_ = (this.select_ - 1 + slotCount) % slotCount;
				}
				if (this.canvas_.CheckKeyRepeat(524288))
				{
					this.select_ = (this.select_ + 1) % slotCount;
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					if (this.select_ == 0 && clerkData.job_.learn_skillId[0] != -1)
					{
						this.apdat_.ExecEvent(51, null, null);
					}
					else
					{
						p_data.clerk_skillSet_index = this.select_;
						SubForm skillForm = new SubForm(TYPE_CLERK_SKILL_SELECT);
						skillForm.clerkData_index = this.clerkData_index;
						return base.Push(skillForm);
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					this.dialog_ = MakeDialog("ｽｷﾙ設定を終了して<br>よろしいですか", BUTTONSTR_HAI_IIE);
					return base.Push(this.dialog_);
				}
			}
			else if (this.type_ == TYPE_JOB_MASTER)
			{
				// Job mastery. Jingle 7 plays on the first update. Text then shows on page_ 0 or 1
				// until confirm comes after IsEnd, and page_ 2 is a two-entry choice.
				if (this.frame_ == 0)
				{
					this.apdat_.PlayJingle(7);
				}
				this.frame_++;
				ClerkData clerkData = this.apdat_.clerkData_[this.clerkData_index];
				// A dialog answered with any result other than -1 opens job selection with that
				// button index in value1_, so 0 and 1 follow the order of the dialog's two
				// buttons. That child returning result_ 1 ends mastery in the same way as choosing
				// entry 1 on page_ 2.
				if (this.dialog_ != null)
				{
					if (this.dialog_.result_ != -1)
					{
						this.subForm_ = new SubForm(TYPE_CLERK_JOBSELECT);
						this.subForm_.clerkData_index = clerkData.id_;
						this.subForm_.value1_ = this.dialog_.result_;
						this.dialog_ = null;
						return base.Push(this.subForm_);
					}
					this.dialog_ = null;
				}
				if (this.subForm_ != null)
				{
					if (this.subForm_.result_ == 1)
					{
						this.subForm_ = null;
						instance.Pop();
						// The event's humanCharaIndex_ is the clerk id plus 1000, so clerk 12
						// gives 1012. EVENTID_197_KIRACORE then runs only if it has not run yet
						// and Job.Ch5ShefMaster accepts the clerk.
						SubForm eventForm = this.apdat_.ExecEvent(EVENTID_176_INAIBUTSU, clerkData.name_, null);
						eventForm.humanCharaIndex_ = clerkData.id_ + 1000;
						if (!this.apdat_.CheckAlreadyEvent(EVENTID_197_KIRACORE))
						{
							bool isMaster = Job.Ch5ShefMaster(clerkData);
							if (isMaster)
							{
								this.apdat_.ExecEvent(EVENTID_197_KIRACORE, null, null);
							}
						}
						return true;
					}
					this.subForm_ = null;
				}
				if (this.page_ == 0)
				{
					// Confirm while the text is not at IsEnd calls Flush; only a confirm after
					// IsEnd moves on to page_ 2.
					this.textLay_.Frame();
					if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
					{
						if (this.textLay_.IsEnd())
						{
							this.page_ = 2;
						}
						else
						{
							this.textLay_.Flush();
						}
					}
				}
				else if (this.page_ == 1)
				{
					this.textLay_.Frame();
					if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
					{
						if (this.textLay_.IsEnd())
						{
							this.page_ = 2;
						}
						else
						{
							this.textLay_.Flush();
						}
					}
				}
				else if (this.page_ == 2)
				{
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.select_ = (this.select_ - 1 + 2) % 2;
					}
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.select_ = (this.select_ + 1) % 2;
					}
					if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
					{
						if (this.select_ == 0)
						{
							// A clerk with a nowStoreIndex other than -1 gets the type question
							// with the current assignment added. The default button comes from
							// jobInfo_: 1 selects the second button, and anything else the first.
							// The non-Jp path passes each piece through LT and adds two leading
							// spaces. A clerk with nowStoreIndex -1 gets the plain question.
							if (clerkData.nowStoreIndex != -1)
							{
								if (MyFormBase.Jp())
								{
									string currentText = "現在担当\u3000";
									int defaultIndex = 0;
									if (clerkData.jobInfo_ == 1)
									{
										currentText += "ホール";
										defaultIndex = 1;
									}
									else
									{
										currentText += "キッチン";
										defaultIndex = 0;
									}
									this.dialog_ = MakeDialog("どちらのタイプにしますか<br>" + currentText, "キッチン\tホール", defaultIndex);
								}
								else
								{
									string currentText = LT("現在担当") + "\u3000";
									int defaultIndex = 0;
									if (clerkData.jobInfo_ == 1)
									{
										currentText += LT("ホール");
										defaultIndex = 1;
									}
									else
									{
										currentText += LT("キッチン");
										defaultIndex = 0;
									}
									string message = "  " + LT("どちらのタイプにしますか<br>") + currentText;
									this.dialog_ = MakeDialog(message, "キッチン\tホール", defaultIndex);
								}
							}
							else
							{
								this.dialog_ = MakeDialog("どちらのタイプにしますか", "キッチン\tホール");
							}
							return base.Push(this.dialog_);
						}
						instance.Pop();
						SubForm eventForm = this.apdat_.ExecEvent(EVENTID_176_INAIBUTSU, clerkData.name_, null);
						eventForm.humanCharaIndex_ = clerkData.id_ + 1000;
						if (!this.apdat_.CheckAlreadyEvent(EVENTID_197_KIRACORE))
						{
							bool isMaster = Job.Ch5ShefMaster(clerkData);
							if (isMaster)
							{
								this.apdat_.ExecEvent(EVENTID_197_KIRACORE, null, null);
							}
						}
						return true;
					}
				}
			}
			else if (this.type_ == TYPE_NEW_DISH)
			{
				// New dish result: three text pages in turn. Each page gets a fresh 192 by 106
				// TextLayout, and frame_ is reset to 0. A subForm_ returning result_ 1 pops this
				// form.
				this.frame_++;
				ClerkData clerkData = this.apdat_.clerkData_[this.clerkData_index];
				if (this.subForm_ != null)
				{
					if (this.subForm_.result_ == 1)
					{
						this.subForm_ = null;
						return instance.Pop();
					}
					this.subForm_ = null;
				}
				if (this.page_ == 0)
				{
					this.textLay_.Frame();
					if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
					{
						if (this.textLay_.IsEnd())
						{
							this.page_ = 1;
							this.frame_ = 0;
							// The recipe is looked up from menuDev_selectMenu and the two
							// menuDev_selectFood entries, so those must still hold the development
							// choice. Its new_menu_ gives the dish name shown in the text.
							Recipe newRecipe = Recipe.GetNewRecipe(data.PlayerData.menuDev_selectMenu, data.PlayerData.menuDev_selectFood[0], data.PlayerData.menuDev_selectFood[1]);
							string message = LT("<po=cm>なんと新しく<br><co=0064FF>「<0>」</co><br>の開発を成功しました!", this.apdat_.menu_[newRecipe.new_menu_].name_);
							this.textLay_ = new TextLayout();
							this.textLay_.SetSize(192f, 106f);
							this.textLay_.SetSpeed(2000);
							this.textLay_.SetColor(SC_WINDOW_BLACK);
							this.textLay_.SetLineSpace(4);
							this.textLay_.SetText(message);
						}
						else
						{
							this.textLay_.Flush();
						}
					}
				}
				else if (this.page_ == 1)
				{
					this.textLay_.Frame();
					if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
					{
						if (this.textLay_.IsEnd())
						{
							this.page_ = 2;
							this.frame_ = 0;
							string message = LT("<po=cm>新料理の発見に<0>さんも<br>ご満悦の様です。", data.PlayerData.menuDev_selectClerk.name_);
							this.textLay_ = new TextLayout();
							this.textLay_.SetSize(192f, 106f);
							this.textLay_.SetSpeed(2000);
							this.textLay_.SetColor(SC_WINDOW_BLACK);
							this.textLay_.SetLineSpace(4);
							this.textLay_.SetText(message);
						}
						else
						{
							this.textLay_.Flush();
						}
					}
				}
				else if (this.page_ == 2)
				{
					this.textLay_.Frame();
					if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
					{
						if (this.textLay_.IsEnd())
						{
							return instance.Pop();
						}
						this.textLay_.Flush();
					}
				}
			}
			else if (this.type_ == TYPE_NEW_DISH_INFO)
			{
				// Result details. The recipe is looked up again every frame. The 65536 key returns
				// from page_ 1 to 0. The 262144 key on page_ 0 resets frame2_ and loads the graph
				// with the new menu for both arguments. Confirm calls ChangeStudyState(0) and pops
				// through formMan_.
				Recipe newRecipe = Recipe.GetNewRecipe(data.PlayerData.menuDev_selectMenu, data.PlayerData.menuDev_selectFood[0], data.PlayerData.menuDev_selectFood[1]);
				Menu newMenu = this.apdat_.menu_[newRecipe.new_menu_];
				this.frame_++;
				if (this.canvas_.CheckKeyRepeat(65536) && this.page_ == 1)
				{
					this.page_ = 0;
				}
				if (this.canvas_.CheckKeyRepeat(262144) && this.page_ == 0)
				{
					this.frame2_ = 0;
					this.page_ = 1;
					p_data.SetMDevGraphParam(newMenu, newMenu);
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					data.PlayerData.ChangeStudyState(0);
					this.formMan_.Pop();
				}
			}
			else if (this.type_ == TYPE_CLERK_LIST)
			{
				this.frame_++;
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					instance.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
				}
			}
			else if (this.type_ == TYPE_REFORM)
			{
				// Reform fade, redrawing all forms every frame. At FADE_TIME_V + FADE_TIME_WAIT
				// the three layout ids from the layout screen are applied to the store in slot
				// acting_dataAry[3], and a further FADE_TIME_V later the form pops. A null
				// acting_dataAry skips the change, and a null store skips only the assignment.
				this.frame_++;
				this.formMan_.DrawAllForms();
				if (this.frame_ == FADE_TIME_V + FADE_TIME_WAIT)
				{
					ManagePlan plan = this.apdat_.mplan_[this.mplan_index];
					if (plan.acting_dataAry != null)
					{
						Store store = data.PlayerData.GetInstance().now_store[plan.acting_dataAry[3]];
						if (store != null)
						{
							Layout floorLayout = this.apdat_.layout_[plan.acting_dataAry[0]];
							Layout regiLayout = this.apdat_.layout_[plan.acting_dataAry[1]];
							Layout wallLayout = this.apdat_.layout_[plan.acting_dataAry[2]];
							store.root_floor_ = floorLayout.root_index_;
							store.root_regi_ = regiLayout.root_index_;
							store.root_wall_ = wallLayout.root_index_;
						}
						this.apdat_.frmGame_.SetAllDraw();
					}
				}
				else if (this.frame_ == FADE_TIME_V + FADE_TIME_WAIT + FADE_TIME_V)
				{
					instance.Pop();
				}
			}
			else if (this.type_ == TYPE_STORE_NEWOPEN)
			{
				// Store opening fade. The state changes at frame FADE_TIME_V, and the next frame
				// calls SetAllDraw on the game screen. At 2 * FADE_TIME_V + FADE_TIME_WAIT +
				// NEWOPEN_WAIT the form pops, and the follow-up events and forms are queued.
				this.frame_++;
				this.formMan_.DrawAllForms();
				if (this.frame_ == FADE_TIME_V)
				{
					ManagePlan plan = this.apdat_.mplan_[this.mplan_index];
					// Slot for the new store: 1 if slot 1 is empty, otherwise 2 if slot 2 is
					// empty, otherwise 1 is kept. With slot 1 taken and slot 2 empty the result is
					// 2.
					int storeIndex = 1;
					if (p_data.now_store[2] == null)
					{
						storeIndex = 2;
					}
					if (p_data.now_store[1] == null)
					{
						storeIndex = 1;
					}
					if (kairo.common.cfg.Config.PRINT)
					{
						kairo.unity.util.Log.Info(string.Concat(new object[]
						{
							"■SubForm.java update2() nowStore_index = ",
							storeIndex,
							", m_plan.acting_dataAry[0] = ",
							plan.acting_dataAry[0]
						}), null);
					}
					// Clerks listed for that slot are removed before AddNewStore. The store id
					// comes from acting_dataAry[0], set by the area screen, together with that
					// store's current extend_num.
					if (this.apdat_.hm.clerks_s[storeIndex].Size() > 0)
					{
						this.apdat_.hm.clerks_s[storeIndex].RemoveAllElements();
					}
					p_data.AddNewStore(storeIndex, plan.acting_dataAry[0], this.apdat_.store_[plan.acting_dataAry[0]].extend_num);
					// The map switches to the new slot, and the camera, tables, appearance data
					// and store parameters are then refreshed from it, in the order shown.
					this.apdat_.ChangeMap(storeIndex);
					this.apdat_.camera.Update_move();
					p_data.SetTable(this.apdat_.GetMaps()[storeIndex]);
					p_data.SetHumanAppearData(this.apdat_.GetNowStoreIndex());
					p_data.RefreshStoreParam();
				}
				else if (this.frame_ > FADE_TIME_V && this.frame_ < FADE_TIME_V + FADE_TIME_WAIT)
				{
					if (this.frame_ == FADE_TIME_V + 1)
					{
						this.apdat_.frmGame_.SetAllDraw();
					}
				}
				else if (this.frame_ >= FADE_TIME_V + FADE_TIME_WAIT + FADE_TIME_V)
				{
					if (this.frame_ == FADE_TIME_V + FADE_TIME_WAIT + FADE_TIME_V + NEWOPEN_WAIT)
					{
						// Events and forms are queued in the order shown, and the two forms get
						// the second constructor argument 1.
						this.formMan_.Pop();
						this.apdat_.ExecEvent(37, null, null);
						this.apdat_.Push(new SubForm(TYPE_MENU_SET, 1));
						this.apdat_.ExecEvent(36, null, null);
						this.apdat_.Push(new SubForm(TYPE_CLERK_MANAGER, 1));
						this.apdat_.ExecEvent(35, null, null);
					}
				}
			}
			else if (this.type_ == TYPE_STORE_MOVE)
			{
				// Store move uses the same fade timeline as opening, but MoveStore puts store id
				// acting_dataAry[0] into slot taskOpt_storeNumber_. Its log line is written
				// without the PRINT check.
				this.frame_++;
				this.formMan_.DrawAllForms();
				if (this.frame_ == FADE_TIME_V)
				{
					ManagePlan plan = this.apdat_.mplan_[this.mplan_index];
					int storeIndex = plan.taskOpt_storeNumber_;
					kairo.unity.util.Log.Info(string.Concat(new object[]
					{
						"■SubForm.java update2() 引越しの実行 nowStore_index(m_plan.taskOpt_storeNumber_) = ",
						storeIndex,
						", m_plan.acting_dataAry[0] = ",
						plan.acting_dataAry[0]
					}), null);
					p_data.MoveStore(storeIndex, plan.acting_dataAry[0]);
					this.apdat_.ChangeMap(storeIndex);
					this.apdat_.camera.Update_move();
					p_data.SetTable(this.apdat_.GetMaps()[storeIndex]);
					p_data.SetHumanAppearData(this.apdat_.GetNowStoreIndex());
					p_data.RefreshStoreParam();
				}
				else if (this.frame_ > FADE_TIME_V && this.frame_ < FADE_TIME_V + FADE_TIME_WAIT)
				{
					if (this.frame_ == FADE_TIME_V + 1)
					{
						this.apdat_.frmGame_.SetAllDraw();
					}
				}
				else if (this.frame_ >= FADE_TIME_V + FADE_TIME_WAIT + FADE_TIME_V)
				{
					if (this.frame_ == FADE_TIME_V + FADE_TIME_WAIT + FADE_TIME_V + NEWOPEN_WAIT)
					{
						this.formMan_.Pop();
						this.apdat_.ExecEvent(44, null, null);
						this.apdat_.Push(new SubForm(TYPE_MENU_SET, 1));
						this.apdat_.ExecEvent(36, null, null);
						this.apdat_.Push(new SubForm(TYPE_CLERK_MANAGER, 1));
						this.apdat_.ExecEvent(43, null, null);
					}
				}
			}
			else if (this.type_ == TYPE_STORE_EXTEND)
			{
				// Store extension uses the same timeline, and ExtendStore acts on slot
				// taskOpt_storeNumber_, set by the area screen when it charged. The last branch
				// pops only on the frame equal to 2 * FADE_TIME_V + FADE_TIME_WAIT + NEWOPEN_WAIT,
				// then runs the report event.
				this.frame_++;
				this.formMan_.DrawAllForms();
				if (this.frame_ == FADE_TIME_V)
				{
					ManagePlan plan = this.apdat_.mplan_[this.mplan_index];
					int storeIndex = plan.taskOpt_storeNumber_;
					p_data.ExtendStore(storeIndex);
					this.apdat_.ChangeMap(storeIndex);
					this.apdat_.camera.Update_move();
					p_data.SetTable(this.apdat_.GetMaps()[storeIndex]);
					p_data.SetHumanAppearData(this.apdat_.GetNowStoreIndex());
					p_data.RefreshStoreParam();
				}
				else if (this.frame_ > FADE_TIME_V && this.frame_ < FADE_TIME_V + FADE_TIME_WAIT)
				{
					if (this.frame_ == FADE_TIME_V + 1)
					{
						this.apdat_.frmGame_.SetAllDraw();
					}
				}
				else if (this.frame_ >= FADE_TIME_V + FADE_TIME_WAIT + FADE_TIME_V && this.frame_ == FADE_TIME_V + FADE_TIME_WAIT + FADE_TIME_V + NEWOPEN_WAIT)
				{
					this.formMan_.Pop();
					this.apdat_.ExecEvent(83, null, null);
				}
			}
			else if (this.type_ == TYPE_MEDAL_INFO)
			{
				this.frame_++;
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					instance.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					instance.Pop();
				}
			}
			else if (this.type_ == TYPE_MEDAL_GET)
			{
				// Input is ignored on the first three updates, when frame_ is 1, 2 and 3. The
				// fourth update is the first where confirm or soft label 2 can pop.
				this.frame_++;
				if (this.frame_ > 3)
				{
					if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
					{
						instance.Pop();
					}
					else if (this.apdat_.IsPushSoftLabel(2))
					{
						instance.Pop();
					}
				}
			}
			else if (this.type_ != TYPE_CLERK_JOBOFFER)
			{
				// Every other type goes to UpdateRemainingWindows. TYPE_CLERK_JOBOFFER is excluded, so it does
				// nothing in this method and returns true.
				this.UpdateRemainingWindows();
			}
			return true;
		}
	}
}
