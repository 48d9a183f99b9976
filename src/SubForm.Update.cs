/*
 * Runs one frame of a sub-window's logic: shared timers and effects are serviced first, then a
 * single branch chosen by the integer type_ handles that window kind's input, and any type not
 * listed falls through to UpdateManagementWindows. Parent and child windows exchange data through
 * fields rather than return values. A parent keeps the child it pushes in dialog_ or subForm_,
 * reads the child's result_ on a later frame once the child has popped, and then clears the
 * reference. Selection windows write their choices into p_data or static fields of data.PlayerData
 * and data.Menu, and the window that pushed them reads those fields when it resumes. The returned
 * bool is usually true, false on a few paths, or whatever Push, Pop, RemoveAllMenuForms or
 * ChangeCurrentForm returns.
 */
using kairo.unity;
using kairo.unity.def;
using kairo.unity.fe;
using kairo.unity.form;
using kairo.unity.util;
using System;
using System.Linq;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Called once per frame while this form is active. Branches that push or pop a form
		/// usually return at once, so nothing after the push runs in that frame.
		/// </summary>
		public override bool Update()
		{
			this.err_method = "update()";
			FormManager formManager = FormManager.GetInstance();
			// Cleared at the start of every frame, so it only stays true if something sets it
			// again during this frame.
			this.untilActiveHide_ = false;
			// While wait_ is positive, every form is redrawn and the frame ends early. On the tick
			// that brings wait_ to zero, processing continues in the same frame. Example: with
			// wait_ = 2, the first frame redraws and returns with wait_ = 1; the second frame
			// redraws, reaches 0 and goes on to handle input.
			if (this.wait_ > 0)
			{
				this.formMan_.DrawAllForms();
				this.wait_--;
				if (this.wait_ > 0)
				{
					return true;
				}
			}
			// A countdown that triggers a full redraw only on the tick it reaches zero. At zero
			// nothing more happens until something sets it again.
			if (this.udArrowCnt > 0)
			{
				this.udArrowCnt--;
				if (this.udArrowCnt == 0)
				{
					this.formMan_.DrawAllForms();
				}
			}
			// Taking the value modulo int.MaxValue keeps the counter from overflowing. At
			// 2147483646, adding 1 gives 2147483647, which wraps to 0.
			this.loopCounter_ = (this.loopCounter_ + 1) % 2147483647;
			// A queued jingle is played once and then reset to -1, so setting jingle_ from
			// anywhere plays it exactly on the next update.
			if (this.jingle_ != -1)
			{
				this.apdat_.PlayJingle(this.jingle_);
			}
			this.jingle_ = -1;
			// Three entries of the shared seb table are advanced every frame, whatever type this
			// window is.
			this.apdat_.resCom_.seb[30].Frame();
			this.apdat_.resCom_.seb[31].Frame();
			this.apdat_.resCom_.seb[32].Frame();
			tempDisp_human.frame = (tempDisp_human.frame + 1) % 2147483647;
			this.apdat_.UpdateEffectSubWin();
			this.UpdateEnExplainEf();
			// The update dialog moves the selection with wrap-around and stores it in result_ on
			// confirm, but does not pop itself.
			if (this.type_ == TYPE_UPDATE_DIALOG)
			{
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					this.select_ = (this.select_ + 1) % this.selectButtons_.Length;
				}
				else if (this.canvas_.CheckKeyRepeat(65536))
				{
					// Adding Length before the modulo keeps the index non-negative, because C#'s %
					// keeps the sign of the dividend. Example: with 3 buttons, select_ 0 becomes
					// (0 - 1 + 3) % 3 = 2.
					this.select_ = (this.select_ - 1 + this.selectButtons_.Length) % this.selectButtons_.Length;
				}
				else if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					this.result_ = this.select_;
					DebugUtil.ShowMsg("jump TYPE_UPDATE_DIALOG!");
					main.SDKManager.GetInstance().OpenTapWake();
				}
			}
			else if (this.type_ == 1 || this.type_ == 19 || this.type_ == 2)
			{
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					this.select_ = (this.select_ + 1) % this.selectButtons_.Length;
				}
				else if (this.canvas_.CheckKeyRepeat(65536))
				{
					this.select_ = (this.select_ - 1 + this.selectButtons_.Length) % this.selectButtons_.Length;
				}
				else if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					this.result_ = this.select_;
					formManager.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					formManager.Pop();
				}
			}
			else if (this.type_ == 3)
			{
				// frame2_ drives this menu's own animation and wraps at int.MaxValue, the same way
				// loopCounter_ does.
				this.frame2_ = (this.frame2_ + 1) % 2147483647;
				// In trial builds, if the left soft label is still softLabels_[3], it is replaced
				// by the pair [0] and [2].
				if (kairo.common.cfg.Config.TRIAL_VERSION && base.GetLeftSoftLabel() == main.AppData.softLabels_[3])
				{
					base.SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[2], null, null);
				}
				// The dialog result is read once and the reference is cleared. A result of -1
				// closes every menu form at once.
				if (this.dialog_ != null)
				{
					int dialogResult = this.dialog_.result_;
					this.dialog_ = null;
					if (dialogResult == -1)
					{
						return this.apdat_.RemoveAllMenuForms();
					}
				}
				// FrameMenu returns null until an entry is chosen. Element 0 of the returned array
				// is the chosen menu id.
				int[] menuResult = this.FrameMenu();
				if (menuResult != null)
				{
					int menuId = menuResult[0];
					// Submenus open 104 pixels to the right of this menu, level with the chosen
					// row, where rows are 27 pixels tall. Example: y_ = 50 and select_ = 2 gives y
					// = 50 + 27 * 2 - 2 = 102.
					int rowHeight = 27;
					if (menuId == 0)
					{
						return base.Push(new SubForm(4, this.x_ + 104, this.y_ + rowHeight * this.select_ - 2));
					}
					// Ids 1 to 3 push a full window and then still reach RemoveAllMenuForms below,
					// whose result is returned.
					if (menuId == 1)
					{
						base.Push(new SubForm(TYPE_LEADER_STUDY));
					}
					else if (menuId == 2)
					{
						base.Push(new SubForm(TYPE_PUMPKIN));
					}
					else if (menuId == 3)
					{
						base.Push(new SubForm(TYPE_CLERK_MANAGER));
					}
					else
					{
						if (menuId == 4)
						{
							return base.Push(new SubForm(9, this.x_ + 104, this.y_ + rowHeight * this.select_ - 2));
						}
						if (menuId == 5)
						{
							return base.Push(new SubForm(10, this.x_ + 104, this.y_ + rowHeight * this.select_ - 2));
						}
						// Id 23 opens the account center and returns true without closing the menu
						// stack.
						if (menuId == 23)
						{
							DebugUtil.ShowMsg("MENU_ACCOUNTCENTER ->");
							main.SDKManager.GetInstance().AccountCenter();
							return true;
						}
					}
					// Every menu id not returned above, including ids with no branch, ends by
					// closing all menu forms.
					return this.apdat_.RemoveAllMenuForms();
				}
				// Soft label 3 pops this menu and pushes SubForm(14), which is the save window
				// handled in the type 14 branch.
				if (this.apdat_.IsPushSoftLabel(3))
				{
					formManager.Pop();
					return base.Push(new SubForm(14));
				}
			}
			else if (this.type_ == 6)
			{
				// When the dialog returns, this form pops only on result 0. The frame always ends
				// here, returning false.
				if (this.dialog_ != null)
				{
					if (this.dialog_.result_ == 0)
					{
						formManager.Pop();
					}
					this.dialog_ = null;
					return false;
				}
				int[] menuResult = this.FrameMenu();
				if (menuResult != null)
				{
					return this.apdat_.RemoveAllMenuForms();
				}
			}
			else if (this.type_ == 4)
			{
				int[] menuResult = this.FrameMenu();
				if (menuResult != null)
				{
					int menuId = menuResult[0];
					if (menuId == 6)
					{
						// Unless study_state is 0 or 4, event 7 runs with the currently selected
						// development menu's name instead of opening the develop window.
						if (data.PlayerData.study_state != 0 && data.PlayerData.study_state != 4)
						{
							this.apdat_.ExecEvent(7, data.PlayerData.menuDev_selectMenu.name_, null);
						}
						else
						{
							base.Push(new SubForm(TYPE_MENU_DEVELOP));
						}
					}
					else if (menuId == 7)
					{
						// Event 131 is guarded by CheckAlreadyEvent, so it runs only the first
						// time; the menu-set window then opens with the current store index.
						if (!this.apdat_.CheckAlreadyEvent(131))
						{
							this.apdat_.ExecEvent(131, null, null);
						}
						SubForm subForm = new SubForm(TYPE_MENU_SET);
						subForm.nowStore_index = this.apdat_.GetNowStoreIndex();
						base.Push(subForm);
					}
					return this.apdat_.RemoveAllMenuForms();
				}
			}
			else if (this.type_ == 5)
			{
				int[] menuResult = this.FrameMenu();
				if (menuResult != null)
				{
					int menuId = menuResult[0];
					if (menuId == 3)
					{
						base.Push(new SubForm(TYPE_CLERK_MANAGER));
					}
					else if (menuId == 1)
					{
						base.Push(new SubForm(TYPE_LEADER_STUDY));
					}
					else if (menuId == 18)
					{
						base.Push(new SubForm(TYPE_FOODSEARCH_PLACE));
					}
					return this.apdat_.RemoveAllMenuForms();
				}
			}
			else if (this.type_ == 9)
			{
				int[] menuResult = this.FrameMenu();
				if (menuResult != null)
				{
					int menuId = menuResult[0];
					if (menuId == 8)
					{
						base.Push(new SubForm(TYPE_STORE_INFO_TOP));
					}
					else if (menuId == 9)
					{
						base.Push(new SubForm(TYPE_AREA_INFO_FROM_M));
					}
					else if (menuId == 10)
					{
						// The recipe dictionary selection is reset to 0 before the dictionary
						// opens.
						this.p_data.subWindow_recipeSelect_ = 0;
						base.Push(new SubForm(TYPE_RECIPE_DICTIONARY));
					}
					else if (menuId == 11)
					{
						base.Push(new SubForm(TYPE_GUEST_INFOALL));
					}
					else if (menuId == 12)
					{
						base.Push(new SubForm(TYPE_CLERK_ALL));
					}
					return this.apdat_.RemoveAllMenuForms();
				}
			}
			else if (this.type_ == 10)
			{
				// Dialogs opened from this menu are told apart by dialogId_. On result 0, id 99
				// only clears the dialog, id 101 switches to the title form, and any other id
				// removes all forms. Any non-zero result just clears the dialog.
				if (this.dialog_ != null)
				{
					if (this.dialog_.result_ == 0)
					{
						if (this.dialog_.dialogId_ == 99)
						{
							this.dialog_ = null;
						}
						else
						{
							if (this.dialog_.dialogId_ == 101)
							{
								return this.formMan_.ChangeCurrentForm(this.apdat_.frmTitle_, false);
							}
							return this.formMan_.RemoveAllForms();
						}
					}
					this.dialog_ = null;
				}
				int[] menuResult = this.FrameMenu();
				if (menuResult != null)
				{
					int menuId = menuResult[0];
					if (menuId == 13)
					{
						base.Push(new SubForm(14));
					}
					else if (menuId == 14)
					{
						base.Push(new SubForm(12));
					}
					else if (menuId == 15)
					{
						base.Push(new SubForm(13));
					}
					else if (menuId == 16)
					{
						// Outside trial builds, RankForm is pushed and the menus are then closed.
						// In trial builds, a talk form is returned instead and the menus stay
						// open.
						if (!kairo.common.cfg.Config.TRIAL_VERSION)
						{
							base.Push(new RankForm());
						}
						else
						{
							return base.Push(MakeTalkForm(-1, MyFormBase.LT("ハイスコアは<br>正式版でご利用頂けます!!"), null));
						}
					}
					else if (menuId == 17)
					{
						// Dispatches the logout event and then falls through to close all menu
						// forms.
						EventManager.GetInstance().DispachEvent(IEventType.EVENT_ID_LOGOUT, null);
					}
					else
					{
						if (menuId == 27)
						{
							// Passes the user id, name and token from dataMgr to the notice call
							// and keeps the menu open by returning true.
							KairoLibrary.kairo.unity.ui.SDKDataManager dataMgr = this.apdat_.dataMgr;
							main.SDKManager.GetInstance().OpenMicroNotice("1", dataMgr.GetUserID(), dataMgr.GetUserName(), dataMgr.GetUserToken(), null);
							return true;
						}
						if (menuId == 28)
						{
							// The callback runs whenever the SDK invokes it. Its JSON is parsed
							// with JsonUtility, and any code other than "1" pushes a failure
							// dialog. Registering the callback does not wait for it, so the menus
							// are closed right away.
							main.SDKManager.GetInstance().OpenQQGroup(delegate(string json)
							{
								main.OpenQQCallbackBean callback = UnityEngine.JsonUtility.FromJson<main.OpenQQCallbackBean>(json);
								if (callback.code != "1")
								{
									base.Push(MakeDialog(MyFormBase.LT("加入QQ群失败 未安装手Q或安装的版本不支持")));
								}
							});
						}
						else if (menuId == 22)
						{
							// The dialog is tagged 101 so that the dialog handler at the top of
							// this branch switches to the title form on result 0. Default button 1
							// is pre-selected.
							this.dialog_ = MakeDialog("データを保存せず<br>タイトルに戻りますか", BUTTONSTR_HAI_IIE, 1);
							this.dialog_.dialogId_ = 101;
							return base.Push(this.dialog_);
						}
					}
					return this.apdat_.RemoveAllMenuForms();
				}
			}
			else if (this.type_ == 20)
			{
				// result_ records which action was chosen (0, 1 or 2) before any confirmation. A
				// confirmed dialog, result 0, pops with that value still set. Any other answer
				// clears the dialog and the menu keeps running.
				if (this.dialog_ != null)
				{
					if (this.dialog_.result_ == 0)
					{
						return base.Pop();
					}
					this.dialog_ = null;
				}
				int[] menuResult = this.FrameMenu();
				if (menuResult != null)
				{
					int menuId = menuResult[0];
					if (menuId == 19)
					{
						// Action 0 pops straight away. Actions 1 and 2 first ask for confirmation
						// through dialog_.
						this.result_ = 0;
						return base.Pop();
					}
					if (menuId == 20)
					{
						this.result_ = 1;
						this.dialog_ = MakeDialog("今のセーブデータに<br>上書きされます", BUTTONSTR_HAI_IIE, 1);
						return base.Push(this.dialog_);
					}
					if (menuId == 21)
					{
						this.result_ = 2;
						this.dialog_ = MakeDialog("今のセーブデータは<br>消えてしまいます", BUTTONSTR_HAI_IIE, 1);
						return base.Push(this.dialog_);
					}
				}
			}
			else if (this.type_ == TYPE_STORE_NONE_ACTION)
			{
				// Same pattern as the previous branch with a single action: menu id 24 sets
				// result_ 0 and pops.
				if (this.dialog_ != null)
				{
					if (this.dialog_.result_ == 0)
					{
						return base.Pop();
					}
					this.dialog_ = null;
				}
				int[] menuResult = this.FrameMenu();
				if (menuResult != null)
				{
					int menuId = menuResult[0];
					if (menuId == 24)
					{
						this.result_ = 0;
						return base.Pop();
					}
				}
			}
			else if (this.type_ == TYPE_STORE_DATA_ACTION)
			{
				if (this.dialog_ != null)
				{
					if (this.dialog_.result_ == 0)
					{
						return base.Pop();
					}
					this.dialog_ = null;
				}
				int[] menuResult = this.FrameMenu();
				if (menuResult != null)
				{
					int menuId = menuResult[0];
					// Ids 25 and 26 pop at once with result_ 0 and 1.
					if (menuId == 25)
					{
						this.result_ = 0;
						return base.Pop();
					}
					if (menuId == 26)
					{
						this.result_ = 1;
						return base.Pop();
					}
				}
			}
			else if (this.type_ == 0)
			{
				// The text layout advances every frame. On confirm, unfinished text is flushed to
				// show it all; finished text moves on to the next page.
				this.textLay_.Frame();
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					if (this.textLay_.IsEnd())
					{
						this.textIdx_++;
						if (this.textIdx_ < this.textAry_.Length)
						{
							this.textLay_.SetText(this.textAry_[this.textIdx_]);
						}
						else
						{
							// After the last page, a nextIndex_ of -1 closes the window. Otherwise
							// the next talk entry is loaded.
							if (this.nextIndex_ == -1)
							{
								return formManager.Pop();
							}
							string text = main.AppData.talks_[this.nextIndex_];
							if (this.talkArg_ != null)
							{
								text = StringUtil.Replace(text, this.talkArg_);
							}
							// Talk entries are tab-separated: field 1 is the following entry's
							// index and fields from 2 on are the pages, while field 0 is skipped.
							// Example: "a\t5\tX\tY" gives nextIndex_ 5 and textAry_ {X, Y}.
							string[] fields = StringUtil.Split(text, "\t");
							this.nextIndex_ = java.lang.JInteger.ParseInt(fields[1]);
							this.textAry_ = new string[fields.Length - 2];
							Array.Copy(fields, 2, this.textAry_, 0, fields.Length - 2);
							this.textIdx_ = 0;
							this.textLay_.SetText(this.textAry_[this.textIdx_]);
						}
					}
					else
					{
						this.textLay_.Flush();
					}
				}
			}
			else if (this.type_ == 11)
			{
				int eventId = this.eventIds_[this.page_];
				// The jingle plays only on the window's first frame: 10 when the current event id
				// is 0, and 6 otherwise.
				if (this.frame_ == 0)
				{
					if (eventId == 0)
					{
						this.apdat_.PlayJingle(10);
					}
					else
					{
						this.apdat_.PlayJingle(6);
					}
				}
				this.frame_++;
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					// Confirming before frame 60 skips ahead to frame 60. Only a confirm at or
					// after 60 closes the window, so an early press never closes it directly.
					if (this.frame_ < 60)
					{
						this.frame_ = 60;
					}
					else if (this.frame_ >= 60)
					{
						formManager.Pop();
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					formManager.Pop();
				}
			}
			else if (this.type_ == 12)
			{
				// frame_ cycles 0 to 19. The Japanese and English configs use separate row tables,
				// CONFIG_* and CONFIG_EN_*, with the same logic.
				this.frame_ = (this.frame_ + 1) % 20;
				if (MyFormBase.Jp())
				{
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.select_ = (this.select_ - 1 + CONFIG_NAMES.Length) % CONFIG_NAMES.Length;
					}
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.select_ = (this.select_ + 1) % CONFIG_NAMES.Length;
					}
					// The stored value is mapped to a display value first. Reversed rows flip 0
					// and 1, and the orientation row shows 0 for a stored -1 and 1 for anything
					// else.
					int configValue = this.GetTouchValue(CONFIG_VALUES[this.select_], 0);
					if (CONFIG_VALUE_REVERSE[this.select_])
					{
						configValue = (configValue + 1) % 2;
					}
					if (this.select_ == CONFIG_ORIENTATION)
					{
						if (configValue == -1)
						{
							configValue = 0;
						}
						else
						{
							configValue = 1;
						}
					}
					int oldValue = configValue;
					// The speed row is locked against left and right changes while
					// sysSave_.ints[9] is 0. Changes wrap within CONFIG_VALUE_MAX for the row.
					if (this.select_ != CONFIG_SPEED || this.apdat_.sysSave_.ints[9] != 0)
					{
						if (this.canvas_.CheckKeyRepeat(65536))
						{
							configValue = (configValue - 1 + CONFIG_VALUE_MAX[this.select_]) % CONFIG_VALUE_MAX[this.select_];
						}
						if (this.canvas_.CheckKeyRepeat(262144))
						{
							configValue = (configValue + 1) % CONFIG_VALUE_MAX[this.select_];
						}
					}
					// Only a changed value is written back, after the display mapping is undone.
					// Example on the orientation row: stored -1 shows 0; pressing once gives 1,
					// which is saved as the app's current GetOrientation() value.
					if (oldValue != configValue)
					{
						if (CONFIG_VALUE_REVERSE[this.select_])
						{
							configValue = (configValue + 1) % 2;
						}
						if (this.select_ == CONFIG_ORIENTATION)
						{
							if (configValue == 0)
							{
								configValue = -1;
							}
							else
							{
								configValue = this.app_.GetOrientation();
							}
						}
						this.SetTouchValue(CONFIG_VALUES[this.select_], configValue);
					}
					// Soft label 2 saves the system data. On failure, the exception is logged when
					// PRINT is on and an error dialog is pushed, leaving this window open. On
					// success, everything is redrawn and the window pops.
					if (this.apdat_.IsPushSoftLabel(2))
					{
						try
						{
							this.apdat_.SaveSystem();
						}
						catch (Exception exception)
						{
							if (kairo.common.cfg.Config.PRINT)
							{
								Log.Info(exception);
							}
							return base.Push(MakeDialog("セーブに失敗しました"));
						}
						this.formMan_.DrawAllForms();
						this.apdat_.frmGame_.SetAllDraw();
						return base.Pop();
					}
				}
				else if (En())
				{
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.select_ = (this.select_ - 1 + CONFIG_EN_NAMES.Length) % CONFIG_EN_NAMES.Length;
						// When the language code is neither ja-JP nor en-US, the currency row is
						// skipped by stepping once more in the same direction.
						if (Language.GetLanguageCode() != "ja-JP" && Language.GetLanguageCode() != "en-US" && this.select_ == CONFIG_EN_CURRENCY)
						{
							this.select_--;
						}
					}
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.select_ = (this.select_ + 1) % CONFIG_EN_NAMES.Length;
						if (Language.GetLanguageCode() != "ja-JP" && Language.GetLanguageCode() != "en-US" && this.select_ == CONFIG_EN_CURRENCY)
						{
							this.select_++;
						}
					}
					int configValue = this.GetTouchValue(CONFIG_EN_VALUES[this.select_], 0);
					if (CONFIG_EN_VALUE_REVERSE[this.select_])
					{
						configValue = (configValue + 1) % 2;
					}
					if (this.select_ == CONFIG_EN_ORIENTATION)
					{
						if (configValue == -1)
						{
							configValue = 0;
						}
						else
						{
							configValue = 1;
						}
					}
					int oldValue = configValue;
					if (this.select_ != CONFIG_EN_SPEED || this.apdat_.sysSave_.ints[9] != 0)
					{
						if (this.canvas_.CheckKeyRepeat(65536))
						{
							configValue = (configValue - 1 + CONFIG_EN_VALUE_MAX[this.select_]) % CONFIG_EN_VALUE_MAX[this.select_];
						}
						if (this.canvas_.CheckKeyRepeat(262144))
						{
							configValue = (configValue + 1) % CONFIG_EN_VALUE_MAX[this.select_];
						}
					}
					if (oldValue != configValue)
					{
						if (CONFIG_EN_VALUE_REVERSE[this.select_])
						{
							configValue = (configValue + 1) % 2;
						}
						if (this.select_ == CONFIG_EN_ORIENTATION)
						{
							if (configValue == 0)
							{
								configValue = -1;
							}
							else
							{
								configValue = this.app_.GetOrientation();
							}
						}
						this.SetTouchValue(CONFIG_EN_VALUES[this.select_], configValue);
						// A currency change marks the game form for a full redraw, since displayed
						// amounts depend on it.
						if (this.select_ == CONFIG_EN_CURRENCY)
						{
							this.apdat_.frmGame_.SetAllDraw();
						}
					}
					if (this.apdat_.IsPushSoftLabel(2))
					{
						try
						{
							this.apdat_.SaveSystem();
							this.apdat_.frmGame_.SetAllDraw();
						}
						catch (Exception exception)
						{
							if (kairo.common.cfg.Config.PRINT)
							{
								Log.Info(exception);
							}
							return base.Push(MakeDialog("セーブに失敗しました"));
						}
						this.formMan_.DrawAllForms();
						this.apdat_.frmGame_.SetAllDraw();
						return base.Pop();
					}
				}
			}
			else if (this.type_ == 13)
			{
				// A pulse of key 1048576 also turns the page here, and pages wrap in both
				// directions.
				this.frame_ = (this.frame_ + 1) % 2147483647;
				int oldPage = this.page_;
				if (this.canvas_.CheckKeyPulse(1048576) || this.canvas_.CheckKeyRepeat(262144))
				{
					this.page_ = (this.page_ + 1) % this.apdat_.manualTexts_.Length;
				}
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					this.page_ = (this.page_ - 1 + this.apdat_.manualTexts_.Length) % this.apdat_.manualTexts_.Length;
				}
				// Text is reset and flushed only when the page changes. Pages 15 and 16 have YEN
				// amounts of 500000 and 1500000 substituted into them.
				if (oldPage != this.page_)
				{
					string manualText = this.apdat_.manualTexts_[this.page_];
					if (this.page_ == 15)
					{
						manualText = StringUtil.Replace(manualText, MyFormBase.YEN("", 500000L));
					}
					else if (this.page_ == 16)
					{
						manualText = StringUtil.Replace(manualText, MyFormBase.YEN("", 1500000L));
					}
					this.textLay_.SetText(manualText);
					this.textLay_.Flush();
				}
				// While the last page is shown, Updat_manual is called on every frame.
				if (this.page_ == this.apdat_.manualTexts_.Length - 1)
				{
					this.p_data.Updat_manual();
				}
				if (this.apdat_.IsPushSoftLabel(2, 1048576))
				{
					return formManager.Pop();
				}
			}
			else if (this.type_ == 14)
			{
				// A small state machine. State 0 only advances, so the save runs one frame after
				// the window opens. State 1 saves and sets the message text. State 2 waits for
				// soft label 2 or key 1048576 to close.
				if (this.saveState_ == 0)
				{
					this.saveState_ = 1;
				}
				else if (this.saveState_ == 1)
				{
					try
					{
						this.apdat_.SaveGame();
						this.text_ = "ゲームセーブ完了";
					}
					catch (Exception exception)
					{
						if (kairo.common.cfg.Config.PRINT)
						{
							Log.Info(exception);
						}
						// The failure text includes apdat_.saveLine_ and the exception's string
						// form.
						this.text_ = MyFormBase.LT("セーブに失敗しました【<0>】", this.apdat_.saveLine_) + exception;
					}
					this.saveState_ = 2;
				}
				else if (this.saveState_ == 2 && this.apdat_.IsPushSoftLabel(2, 1048576))
				{
					return formManager.Pop();
				}
			}
			else if (this.type_ == 15)
			{
				this.frame_ = (this.frame_ + 1) % 20;
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					// Left and right wrap through pagesNum_ pages. Confirm instead steps forward
					// and closes the window once it passes the last page.
					this.page_ = (this.page_ - 1 + this.pagesNum_) % this.pagesNum_;
				}
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					this.page_ = (this.page_ + 1 + this.pagesNum_) % this.pagesNum_;
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					this.page_++;
					if (this.page_ >= this.pagesNum_)
					{
						return formManager.Pop();
					}
				}
				if (this.apdat_.IsPushSoftLabel(2))
				{
					return formManager.Pop();
				}
			}
			else if (this.type_ == 16)
			{
				// A self-closing timer: value1_ is decremented each frame, and the window pops
				// once it reaches zero or below.
				this.value1_--;
				if (this.value1_ <= 0)
				{
					return formManager.Pop();
				}
			}
			else if (this.type_ == 17)
			{
				this.Update_clearPoint();
			}
			else if (this.type_ == 21)
			{
				this.frame_++;
				this.formMan_.DrawAllForms();
				// Input is ignored until frame_ exceeds 3, so the window cannot be dismissed in
				// its first few frames.
				if (this.frame_ > 3)
				{
					if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
					{
						formManager.Pop();
					}
					else if (this.apdat_.IsPushSoftLabel(2))
					{
						formManager.Pop();
					}
				}
			}
			else if (this.type_ == 22)
			{
				// Type 22 does nothing and never closes itself here.
				return true;
			}
			else if (this.type_ == 23)
			{
				this.formMan_.DrawAllForms();
				this.frame_++;
				int oldPage = this.page_;
				this.p_data.Update_btmBar();
				// The page moves to the previous or next store, skipping null entries in
				// now_store. Example: with now_store {A, null, C} and page 0, moving forward tests
				// 1 (null) and stops at 2.
				if (this.canvas_.CheckKeyPulse(65536))
				{
					while (true)
					{
						this.page_ = (this.page_ - 1 + this.p_data.now_store.Length) % this.p_data.now_store.Length;
						if (this.p_data.now_store[this.page_] != null)
						{
							break;
						}
					}
				}
				if (this.canvas_.CheckKeyPulse(262144) || this.apdat_.IsPushSoftLabel(7))
				{
					while (true)
					{
						this.page_ = (this.page_ + 1) % this.p_data.now_store.Length;
						if (this.p_data.now_store[this.page_] != null)
						{
							break;
						}
					}
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					formManager.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					formManager.Pop();
				}
				// The map change happens even on a frame in which the window has just been popped.
				if (oldPage != this.page_)
				{
					this.apdat_.ChangeMap(this.page_);
					this.apdat_.frmGame_.SetAllDraw();
				}
			}
			else if (this.type_ == 24 || this.type_ == 25)
			{
				this.frame_++;
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					// Only type 24 switches the camera to state 1 on confirm. Soft label 18 opens
					// the store evaluation for the same human_index.
					if (this.type_ == 24)
					{
						this.apdat_.camera.ChangeState(1);
					}
					formManager.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					formManager.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(18))
				{
					SubForm evaluationForm = new SubForm(TYPE_GUEST_STOREEVA);
					evaluationForm.human_index = this.human_index;
					return base.Push(evaluationForm);
				}
			}
			else if (this.type_ == 26 || this.type_ == 27 || this.type_ == 28 || this.type_ == 30 || this.type_ == TYPE_CLERK_JOBOFFER)
			{
				this.frame_++;
				// The clerk shown depends on the type. Types 27 and 28 index clerkData_ directly;
				// types 26 and TYPE_CLERK_JOBOFFER read ary2 at page2_; type 30 looks up the id
				// stored in clerks_stock at page2_.
				data.ClerkData clerkData = null;
				if (this.type_ == 27 || this.type_ == 28)
				{
					clerkData = this.apdat_.clerkData_[this.clerkData_index];
				}
				else if (this.type_ == 26)
				{
					clerkData = (data.ClerkData)this.ary2.ElementAt(this.page2_);
				}
				else if (this.type_ == 30)
				{
					int stockClerkId = ((java.lang.JInteger)this.p_data.clerks_stock.ElementAt(this.page2_)).IntValue();
					clerkData = this.apdat_.clerkData_[stockClerkId];
				}
				else if (this.type_ == TYPE_CLERK_JOBOFFER)
				{
					clerkData = (data.ClerkData)this.ary2.ElementAt(this.page2_);
				}
				if (this.type_ == TYPE_CLERK_JOBOFFER)
				{
					// For job offers, dialog_.value1_ says which question was asked. 1 is the pass
					// dialog, which on yes fails the management plan. 2 is the hire dialog, which
					// on yes adds the clerk to the store.
					if (this.dialog_ != null)
					{
						if (this.dialog_.result_ == 0)
						{
							if (this.dialog_.value1_ == 1)
							{
								formManager.Pop();
								this.dialog_ = null;
								data.ManagePlan managePlan = this.apdat_.mplan_[this.mplan_index];
								managePlan.ChangeState(managePlan.nextState_fail_);
							}
							else if (this.dialog_.value1_ == 2)
							{
								formManager.Pop();
								this.dialog_ = null;
								if (!this.apdat_.CheckAlreadyEvent(185))
								{
									this.apdat_.ExecEvent(185, null, null);
								}
								// The returned talk form shows the clerk's portrait through
								// humanCharaIndex_, which is the clerk id plus 1000.
								SubForm talkForm = this.apdat_.ExecEvent(33, clerkData.name_, null);
								talkForm.humanCharaIndex_ = clerkData.id_ + 1000;
								this.p_data.AddNewClerk(clerkData.id_);
								this.p_data.SetClerkRestroomToStore(clerkData);
								this.p_data.RefreshStoreParam();
							}
						}
						this.dialog_ = null;
					}
				}
				else
				{
					if (this.dialog_ != null)
					{
						// The kitchen/hall dialog's button index becomes value1_ of the job-select
						// window. That window is kept in subForm_ so its result can be read on a
						// later frame.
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
						// A job-select result of 1, set when the job actually changed, rebuilds
						// ary1 as {job index, level} pairs for every job with a level above 0, and
						// goes back to page 0.
						if (this.subForm_.result_ == 1)
						{
							this.page_ = 0;
							if (this.ary1.Size() > 0)
							{
								this.ary1.RemoveAllElements();
							}
							for (int i = 0; i < clerkData.job_lv_.Length; i++)
							{
								if (clerkData.job_lv_[i] > 0)
								{
									this.ary1.AddElement(new int[]
									{
										i,
										clerkData.job_lv_[i]
									});
								}
							}
						}
						this.subForm_ = null;
					}
				}
				// page_ is reloaded from scrollValue_ every frame, so any other write to page_ is
				// replaced. When scrollValue_ is 1, such a write to 0 or 2 only moves select_ to
				// row 0 or 2.
				if (this.page_ != this.scrollValue_ && this.scrollValue_ == 1)
				{
					if (this.page_ == 0)
					{
						this.select_ = 0;
					}
					else if (this.page_ == 2)
					{
						this.select_ = 2;
					}
				}
				this.page_ = this.scrollValue_;
				int oldPage = this.page_;
				// Two fixed pages plus one page per six job entries. Example: 7 entries give 2 + 1
				// + 1 = 4 pages, and 6 entries give 3. With 0 entries, (-1) / 6 truncates to 0,
				// which also gives 3.
				int pageCount = 2 + (this.ary1.Size() - 1) / 6 + 1;
				if (this.page_ == 0)
				{
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.page_ = (this.page_ - 1 + pageCount) % pageCount;
					}
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.page_ = (this.page_ + 1) % pageCount;
					}
				}
				else if (this.page_ == 1)
				{
					// Page 1 holds a three-row cursor in select_. Keys move the row first and
					// leave the page only past row 0 or row 2. Job offers step pages directly
					// instead.
					if (this.type_ == TYPE_CLERK_JOBOFFER)
					{
						if (this.canvas_.CheckKeyRepeat(131072))
						{
							this.page_--;
						}
						if (this.canvas_.CheckKeyRepeat(524288))
						{
							this.page_++;
						}
					}
					else if (this.canvas_.CheckKeyRepeat(131072))
					{
						if (this.select_ == 0)
						{
							this.page_ = 0;
						}
						else
						{
							this.select_--;
						}
					}
					else if (this.canvas_.CheckKeyRepeat(524288))
					{
						if (this.select_ == 2)
						{
							this.page_ = 2;
						}
						else
						{
							this.select_++;
						}
					}
				}
				else
				{
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.page_ = (this.page_ - 1 + pageCount) % pageCount;
					}
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.page_ = (this.page_ + 1) % pageCount;
					}
				}
				this.scrollValue_ = this.page_;
				// Entering page 1 puts the cursor on the edge row nearest the page it came from:
				// row 0 coming from page 0, row 2 coming from page 2.
				if (oldPage != this.page_ && this.page_ == 1)
				{
					if (oldPage == 0)
					{
						this.select_ = 0;
					}
					else if (oldPage == 2)
					{
						this.select_ = 2;
					}
				}
				// Type 30 picks a clerk from stock. page2_ wraps over clerks_stock, and changing
				// it reloads the window data and returns to page 0.
				if (this.type_ == 30)
				{
					int oldPage2 = this.page2_;
					if (this.canvas_.CheckKeyRepeat(65536))
					{
						this.page2_ = (this.page2_ - 1 + this.p_data.clerks_stock.Size()) % this.p_data.clerks_stock.Size();
					}
					if (this.canvas_.CheckKeyRepeat(262144))
					{
						this.page2_ = (this.page2_ + 1) % this.p_data.clerks_stock.Size();
					}
					if (this.page2_ != oldPage2)
					{
						this.SetClerkWindowData(this.type_);
						this.page_ = 0;
					}
					if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
					{
						if (this.page_ == 0)
						{
							// The chosen clerk is removed from stock and its id is returned in
							// result_, which the clerk manager reads through subForm_.
							if (this.page2_ < this.p_data.clerks_stock.Size())
							{
								int chosenClerkId = ((java.lang.JInteger)this.p_data.clerks_stock.ElementAt(this.page2_)).IntValue();
								this.p_data.clerks_stock.RemoveElementAt(this.page2_);
								this.result_ = chosenClerkId;
								return formManager.Pop();
							}
						}
						else if (this.page_ == 1)
						{
							// Skill slot 0 cannot be changed when the job has a learned skill in
							// its first entry; event 51 runs instead. Otherwise the slot index is
							// stored in clerk_skillSet_index for the skill window to use.
							if (this.select_ == 0 && clerkData.job_.learn_skillId[0] != -1)
							{
								this.apdat_.ExecEvent(51, null, null);
							}
							else
							{
								this.p_data.clerk_skillSet_index = this.select_;
								SubForm skillForm = new SubForm(TYPE_CLERK_SKILL_SELECT);
								skillForm.clerkData_index = clerkData.id_;
								return base.Push(skillForm);
							}
						}
						else
						{
							// For a clerk already assigned to a store, the dialog names the
							// current job and pre-selects it: button 1 for jobInfo_ 1, button 0
							// otherwise. Unassigned clerks get the plain question.
							if (clerkData.nowStoreIndex != -1)
							{
								if (MyFormBase.Jp())
								{
									string currentJob = "現在担当　";
									int defaultButton = 0;
									if (clerkData.jobInfo_ == 1)
									{
										currentJob += "ホール";
										defaultButton = 1;
									}
									else
									{
										currentJob += "キッチン";
										defaultButton = 0;
									}
									this.dialog_ = MakeDialog("どちらのタイプにしますか<br>" + currentJob, "キッチン\tホール", defaultButton);
								}
								else
								{
									string currentJob = MyFormBase.LT("現在担当") + "　";
									int defaultButton = 0;
									if (clerkData.jobInfo_ == 1)
									{
										currentJob += MyFormBase.LT("ホール");
										defaultButton = 1;
									}
									else
									{
										currentJob += MyFormBase.LT("キッチン");
										defaultButton = 0;
									}
									string message = "  " + MyFormBase.LT("どちらのタイプにしますか<br>") + currentJob;
									this.dialog_ = MakeDialog(message, "キッチン\tホール", defaultButton);
								}
							}
							else
							{
								this.dialog_ = MakeDialog("どちらのタイプにしますか", "キッチン\tホール");
							}
							return base.Push(this.dialog_);
						}
					}
					else if (this.apdat_.IsPushSoftLabel(2))
					{
						// Cancelling returns -1 so the parent assigns no one.
						this.result_ = -1;
						formManager.Pop();
					}
					return true;
				}
				if (this.type_ == TYPE_CLERK_JOBOFFER)
				{
					int oldPage2 = this.page2_;
					int candidateCount = this.ary2.Size();
					if (this.canvas_.CheckKeyRepeat(65536))
					{
						this.page2_ = (this.page2_ - 1 + candidateCount) % candidateCount;
					}
					if (this.canvas_.CheckKeyRepeat(262144))
					{
						this.page2_ = (this.page2_ + 1) % candidateCount;
					}
					if (this.page2_ != oldPage2)
					{
						this.SetClerkWindowData(this.type_);
						this.page_ = 0;
					}
					if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
					{
						data.ManagePlan plan = this.apdat_.mplan_[this.mplan_index];
						// A plan with task_ 8 hands the candidate to the mini game form instead of
						// hiring directly, and this window then pops.
						if (plan.task_ == 8)
						{
							this.apdat_.ExecEvent(32, clerkData.name_, null);
							this.apdat_.frmMiniGame_.clerkData_index = clerkData.id_;
							this.apdat_.frmMiniGame_.mplan_index = plan.id_;
							base.Push(this.apdat_.frmMiniGame_);
							return base.Pop();
						}
						string hireMessage = MyFormBase.LT("<0>さんを<br>採用しますか", clerkData.name_);
						// value1_ 2 marks this as the hire question for the dialog handler at the
						// top of this branch.
						this.dialog_ = MakeDialog(hireMessage, BUTTONSTR_HAI_IIE);
						this.dialog_.value1_ = 2;
						return base.Push(this.dialog_);
					}
					if (this.apdat_.IsPushSoftLabel(2))
					{
						// value1_ 1 marks the pass question. A yes moves the plan to
						// nextState_fail_.
						this.dialog_ = MakeDialog("今回の採用は見送りますか", BUTTONSTR_HAI_IIE);
						this.dialog_.value1_ = 1;
						return base.Push(this.dialog_);
					}
				}
				else if (this.type_ == 26)
				{
					// Same paging and actions as the stock picker, except that page 0 opens menu
					// provision for the clerk and soft label 17 asks the job-type question
					// directly.
					int oldPage2 = this.page2_;
					int clerkCount = this.ary2.Size();
					if (this.canvas_.CheckKeyRepeat(65536))
					{
						this.page2_ = (this.page2_ - 1 + clerkCount) % clerkCount;
					}
					if (this.canvas_.CheckKeyRepeat(262144))
					{
						this.page2_ = (this.page2_ + 1) % clerkCount;
					}
					if (this.page2_ != oldPage2)
					{
						this.SetClerkWindowData(this.type_);
						this.page_ = 0;
					}
					if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
					{
						if (this.page_ == 0)
						{
							SubForm provideForm = new SubForm(TYPE_MENUPROVIDE);
							provideForm.clerkData_index = clerkData.id_;
							return base.Push(provideForm);
						}
						if (this.page_ == 1)
						{
							if (this.select_ == 0 && clerkData.job_.learn_skillId[0] != -1)
							{
								this.apdat_.ExecEvent(51, null, null);
								return true;
							}
							this.p_data.clerk_skillSet_index = this.select_;
							SubForm skillForm = new SubForm(TYPE_CLERK_SKILL_SELECT);
							skillForm.clerkData_index = clerkData.id_;
							return base.Push(skillForm);
						}
						if (clerkData.nowStoreIndex != -1)
						{
							if (MyFormBase.Jp())
							{
								string currentJob = "現在担当　";
								int defaultButton = 0;
								if (clerkData.jobInfo_ == 1)
								{
									currentJob += "ホール";
									defaultButton = 1;
								}
								else
								{
									currentJob += "キッチン";
									defaultButton = 0;
								}
								this.dialog_ = MakeDialog("どちらのタイプにしますか<br>" + currentJob, "キッチン\tホール", defaultButton);
							}
							else
							{
								string currentJob = MyFormBase.LT("現在担当") + "　";
								int defaultButton = 0;
								if (clerkData.jobInfo_ == 1)
								{
									currentJob += MyFormBase.LT("ホール");
									defaultButton = 1;
								}
								else
								{
									currentJob += MyFormBase.LT("キッチン");
									defaultButton = 0;
								}
								string message = "  " + MyFormBase.LT("どちらのタイプにしますか<br>") + currentJob;
								this.dialog_ = MakeDialog(message, "キッチン\tホール", defaultButton);
							}
						}
						else
						{
							this.dialog_ = MakeDialog("どちらのタイプにしますか", "キッチン\tホール");
						}
						return base.Push(this.dialog_);
					}
					if (this.apdat_.IsPushSoftLabel(2))
					{
						formManager.Pop();
					}
					else if (this.apdat_.IsPushSoftLabel(17))
					{
						if (clerkData.nowStoreIndex != -1)
						{
							if (MyFormBase.Jp())
							{
								string currentJob = "現在担当　";
								int defaultButton = 0;
								if (clerkData.jobInfo_ == 1)
								{
									currentJob += "ホール";
									defaultButton = 1;
								}
								else
								{
									currentJob += "キッチン";
									defaultButton = 0;
								}
								this.dialog_ = MakeDialog("どちらのタイプにしますか<br>" + currentJob, "キッチン\tホール", defaultButton);
							}
							else
							{
								string currentJob = MyFormBase.LT("現在担当") + "　";
								int defaultButton = 0;
								if (clerkData.jobInfo_ == 1)
								{
									currentJob += MyFormBase.LT("ホール");
									defaultButton = 1;
								}
								else
								{
									currentJob += MyFormBase.LT("キッチン");
									defaultButton = 0;
								}
								string message = "  " + MyFormBase.LT("どちらのタイプにしますか<br>") + currentJob;
								this.dialog_ = MakeDialog(message, "キッチン\tホール", defaultButton);
							}
						}
						else
						{
							this.dialog_ = MakeDialog("どちらのタイプにしますか", "キッチン\tホール");
						}
						return base.Push(this.dialog_);
					}
				}
				else
				{
					// Types 27 and 28 show a single clerk with no clerk paging. The page actions
					// are the same as type 26.
					if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
					{
						if (this.page_ == 0)
						{
							SubForm provideForm = new SubForm(TYPE_MENUPROVIDE);
							provideForm.clerkData_index = clerkData.id_;
							return base.Push(provideForm);
						}
						if (this.page_ == 1)
						{
							if (this.select_ == 0 && clerkData.job_.learn_skillId[0] != -1)
							{
								this.apdat_.ExecEvent(51, null, null);
								return true;
							}
							this.p_data.clerk_skillSet_index = this.select_;
							SubForm skillForm = new SubForm(TYPE_CLERK_SKILL_SELECT);
							skillForm.clerkData_index = this.clerkData_index;
							return base.Push(skillForm);
						}
						if (clerkData.nowStoreIndex != -1)
						{
							if (MyFormBase.Jp())
							{
								string currentJob = "現在担当　";
								int defaultButton = 0;
								if (clerkData.jobInfo_ == 1)
								{
									currentJob += "ホール";
									defaultButton = 1;
								}
								else
								{
									currentJob += "キッチン";
									defaultButton = 0;
								}
								this.dialog_ = MakeDialog("どちらのタイプにしますか<br>" + currentJob, "キッチン\tホール", defaultButton);
							}
							else
							{
								string currentJob = MyFormBase.LT("現在担当") + "　";
								int defaultButton = 0;
								if (clerkData.jobInfo_ == 1)
								{
									currentJob += MyFormBase.LT("ホール");
									defaultButton = 1;
								}
								else
								{
									currentJob += MyFormBase.LT("キッチン");
									defaultButton = 0;
								}
								string message = "  " + MyFormBase.LT("どちらのタイプにしますか<br>") + currentJob;
								this.dialog_ = MakeDialog(message, "キッチン\tホール", defaultButton);
							}
						}
						else
						{
							this.dialog_ = MakeDialog("どちらのタイプにしますか", "キッチン\tホール");
						}
						return base.Push(this.dialog_);
					}
					if (this.apdat_.IsPushSoftLabel(2))
					{
						formManager.Pop();
					}
					else if (this.apdat_.IsPushSoftLabel(17))
					{
						if (clerkData.nowStoreIndex != -1)
						{
							if (MyFormBase.Jp())
							{
								string currentJob = "現在担当　";
								int defaultButton = 0;
								if (clerkData.jobInfo_ == 1)
								{
									currentJob += "ホール";
									defaultButton = 1;
								}
								else
								{
									currentJob += "キッチン";
									defaultButton = 0;
								}
								this.dialog_ = MakeDialog("どちらのタイプにしますか<br>" + currentJob, "キッチン\tホール", defaultButton);
							}
							else
							{
								string currentJob = MyFormBase.LT("現在担当") + "　";
								int defaultButton = 0;
								if (clerkData.jobInfo_ == 1)
								{
									currentJob += MyFormBase.LT("ホール");
									defaultButton = 1;
								}
								else
								{
									currentJob += MyFormBase.LT("キッチン");
									defaultButton = 0;
								}
								string message = "  " + MyFormBase.LT("どちらのタイプにしますか<br>") + currentJob;
								this.dialog_ = MakeDialog(message, "キッチン\tホール", defaultButton);
							}
						}
						else
						{
							this.dialog_ = MakeDialog("どちらのタイプにしますか", "キッチン\tホール");
						}
						return base.Push(this.dialog_);
					}
				}
			}
			else if (this.type_ == TYPE_CLERK_MANAGER)
			{
				this.frame_++;
				// The caught clerk's id is recorded here so the soft labels can be restored at the
				// end of the frame if the catch was cleared.
				int oldCatchClerkId = this.p_data.s1_clerkId;
				// Each clerkM_menu entry is an int pair: [0] is 0 for a store, with [1] the store
				// index, and 1 for the stock list.
				int[] menuEntry = (int[])this.p_data.clerkM_menu.ElementAt(this.page_);
				if (this.dialog_ != null)
				{
					if (this.dialog_.result_ == 0)
					{
						this.dialog_ = null;
						this.p_data.RefreshStoreParam();
						return formManager.Pop();
					}
					this.dialog_ = null;
				}
				if (this.subForm_ != null)
				{
					// After the stock picker closes, a returned id is placed into the selected
					// kitchen slot (jobInfo 2) or hall slot (jobInfo 1) and registered with hm. A
					// random talk line from CLERKGO_MESSAGE[0] for kitchen or [1] for hall is then
					// shown.
					int chosenClerkId = this.subForm_.result_;
					if (menuEntry[0] == 0 && chosenClerkId != -1)
					{
						data.Store store = this.p_data.now_store[menuEntry[1]];
						int jobInfo = 0;
						if (this.page2_ == 1)
						{
							store.clerk_kitchen[this.select_] = chosenClerkId;
							jobInfo = 2;
						}
						else if (this.page2_ == 2)
						{
							store.clerk_hall[this.select_] = chosenClerkId;
							jobInfo = 1;
						}
						this.apdat_.clerkData_[chosenClerkId].jobInfo_ = jobInfo;
						this.apdat_.hm.AddClerk(menuEntry[1], jobInfo, chosenClerkId);
						this.p_data.SetClerkBelongStoreId();
						this.subForm_ = null;
						int messageType = 0;
						if (this.page2_ == 2)
						{
							messageType = 1;
						}
						int messageIndex = game.GameUtil.Random(CLERKGO_MESSAGE[messageType].Length);
						SubForm tf = MakeTalkForm(chosenClerkId + 1000, MyFormBase.LT(CLERKGO_MESSAGE[messageType][messageIndex]), this.apdat_.clerkData_[chosenClerkId].name_);
						return base.Push(tf);
					}
					else
					{
						this.subForm_ = null;
						this.p_data.SetClerkBelongStoreId();
					}
				}
				// page2_ is the focus: 0 is the store/stock list, 1 the kitchen slots, 2 the hall
				// slots, 3 the action choice for a caught clerk, and 5 the stock grid.
				if (this.page2_ == 0)
				{
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.page_ = (this.page_ - 1 + this.p_data.clerkM_menu.Size()) % this.p_data.clerkM_menu.Size();
					}
					else if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.page_ = (this.page_ + 1) % this.p_data.clerkM_menu.Size();
					}
					else if (this.canvas_.CheckKeyRepeat(262144) || this.canvas_.CheckKeyPulse(1048576))
					{
						// Choosing a store moves focus to its kitchen slots. The stock grid opens
						// only when stock is not empty.
						if (menuEntry[0] == 0)
						{
							this.page2_ = 1;
							this.select_ = 0;
						}
						else if (menuEntry[0] == 1 && this.p_data.clerks_stock.Size() > 0)
						{
							this.page2_ = 5;
							this.select_ = 0;
						}
					}
				}
				else if (this.page2_ == 1)
				{
					data.Store kitchenStore = this.p_data.now_store[menuEntry[1]];
					if (this.canvas_.CheckKeyRepeat(65536))
					{
						if (this.select_ == 0)
						{
							this.page2_ = 0;
							this.select_ = 0;
						}
						else
						{
							// The kitchen slot count is capa_kitNum_ at the store's extend_num.
							// Key 65536 on slot 0 returns to the list, key 262144 stops at the
							// last slot without wrapping, and key 524288 switches to the hall.
							this.select_ = (this.select_ - 1 + kitchenStore.capa_kitNum_[kitchenStore.extend_num]) % kitchenStore.capa_kitNum_[kitchenStore.extend_num];
						}
					}
					if (this.canvas_.CheckKeyRepeat(262144) && this.select_ % kitchenStore.capa_kitNum_[kitchenStore.extend_num] != kitchenStore.capa_kitNum_[kitchenStore.extend_num] - 1)
					{
						this.select_ = (this.select_ + 1) % kitchenStore.capa_kitNum_[kitchenStore.extend_num];
					}
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.page2_ = 2;
					}
				}
				else if (this.page2_ == 2)
				{
					data.Store hallStore = this.p_data.now_store[menuEntry[1]];
					if (this.canvas_.CheckKeyRepeat(65536))
					{
						// Hall slots are laid out five per row. Key 65536 on a row's first column
						// returns to the list. Key 131072 on the first row switches to the
						// kitchen, otherwise it moves up a row. Key 524288 moves down only when
						// there are more than five slots. Example: capacity 8, select_ 2 moves to
						// 7.
						if (this.select_ % 5 == 0)
						{
							this.page2_ = 0;
							this.select_ = 0;
						}
						else
						{
							this.select_ = (this.select_ - 1 + hallStore.capa_hallNum_[hallStore.extend_num]) % hallStore.capa_hallNum_[hallStore.extend_num];
						}
					}
					if (this.canvas_.CheckKeyRepeat(262144) && this.select_ % hallStore.capa_hallNum_[hallStore.extend_num] != hallStore.capa_hallNum_[hallStore.extend_num] - 1)
					{
						this.select_ = (this.select_ + 1) % hallStore.capa_hallNum_[hallStore.extend_num];
					}
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						if (this.select_ < 5)
						{
							this.page2_ = 1;
						}
						else
						{
							this.select_ -= 5;
						}
					}
					if (this.canvas_.CheckKeyRepeat(524288) && this.select_ < 5 && hallStore.capa_hallNum_[hallStore.extend_num] > 5)
					{
						this.select_ += 5;
					}
				}
				else if (this.page2_ == 3)
				{
					int choiceCount = 3;
					// A clerk caught from the stock grid, s1_page2 == 5, gets two choices instead
					// of three, so the send-to-stock option cannot be reached.
					if (this.p_data.s1_page2 == 5)
					{
						choiceCount = 2;
					}
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.select_ = (this.select_ - 1 + choiceCount) % choiceCount;
					}
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.select_ = (this.select_ + 1) % choiceCount;
					}
				}
				else if (this.page2_ == 5)
				{
					if (this.canvas_.CheckKeyRepeat(65536))
					{
						if (this.select_ % 5 == 0)
						{
							this.page2_ = 0;
							this.select_ = 0;
							this.scrollValue_ = 0;
						}
						else
						{
							this.select_--;
						}
					}
					else if (this.canvas_.CheckKeyRepeat(262144))
					{
						if (this.select_ % 5 != 4 && this.select_ + 1 < this.p_data.clerks_stock.Size())
						{
							this.select_++;
						}
					}
					else if (this.canvas_.CheckKeyRepeat(131072))
					{
						if (this.select_ >= 5)
						{
							this.select_ -= 5;
						}
					}
					else if (this.canvas_.CheckKeyRepeat(524288))
					{
						// Moving down a row is clamped to the last stock element. Example: with 7
						// clerks, select_ 3 becomes 8 and is then clamped to 6.
						this.select_ += 5;
						if (this.select_ >= this.p_data.clerks_stock.Size())
						{
							this.select_ = this.p_data.clerks_stock.Size() - 1;
						}
					}
				}
				if (this.page2_ == 5)
				{
					// Keeps the selected row of the five-column grid inside a four-row view.
					// Example: select_ 23 is row 4; with scrollValue_ 0, 0 + 4 <= 4 holds, so
					// scrollValue_ becomes 1.
					int selectRow = this.select_ / 5;
					if (this.scrollValue_ > selectRow)
					{
						this.scrollValue_ = selectRow;
					}
					if (this.scrollValue_ + 4 <= selectRow)
					{
						this.scrollValue_ = selectRow - 4 + 1;
					}
				}
				// Clamps the cursor when it lands on a page with fewer slots. Example: leaving the
				// hall at select_ 7 for a kitchen of 4 slots leaves select_ at 3.
				if (menuEntry[0] == 0)
				{
					data.Store clampStore = this.p_data.now_store[menuEntry[1]];
					if (this.page2_ == 1 && this.select_ >= clampStore.capa_kitNum_[clampStore.extend_num])
					{
						this.select_ = clampStore.capa_kitNum_[clampStore.extend_num] - 1;
					}
					else if (this.page2_ == 2 && this.select_ >= clampStore.capa_hallNum_[clampStore.extend_num])
					{
						this.select_ = clampStore.capa_hallNum_[clampStore.extend_num] - 1;
					}
				}
				// The clerk under the cursor, or -1 for an empty slot or a cursor past the end of
				// stock.
				int targetClerkId = -1;
				if (menuEntry[0] == 0)
				{
					data.Store targetStore = this.p_data.now_store[menuEntry[1]];
					if (this.page2_ == 1)
					{
						targetClerkId = targetStore.clerk_kitchen[this.select_];
					}
					else if (this.page2_ == 2)
					{
						targetClerkId = targetStore.clerk_hall[this.select_];
					}
				}
				else if (this.select_ < this.p_data.clerks_stock.Size())
				{
					targetClerkId = ((java.lang.JInteger)this.p_data.clerks_stock.ElementAt(this.select_)).IntValue();
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					if (this.page2_ == 1 || this.page2_ == 2 || this.page2_ == 5)
					{
						// With a clerk already caught, confirming swaps it with the target through
						// Proc_clerkChange; a store index of -1 means stock. With no catch, an
						// occupied slot catches its clerk into the s1_* fields and opens the
						// action choice. An empty slot opens the stock picker.
						if (this.p_data.s1_clerkId != -1)
						{
							int storeIndex;
							if (menuEntry[0] == 0)
							{
								storeIndex = menuEntry[1];
							}
							else
							{
								storeIndex = -1;
							}
							this.p_data.Proc_clerkChange(storeIndex, this.page2_, this.select_, targetClerkId);
							this.p_data.ClearCatchClerk();
						}
						else if (targetClerkId != -1)
						{
							if (menuEntry[0] == 0)
							{
								this.p_data.s1_page = menuEntry[1];
							}
							else
							{
								this.p_data.s1_page = -1;
							}
							this.p_data.s1_page2 = this.page2_;
							this.p_data.s1_aryIndex = this.select_;
							this.p_data.s1_clerkId = targetClerkId;
							this.page2_ = 3;
							this.select_ = 0;
						}
						else
						{
							this.subForm_ = new SubForm(30);
							return base.Push(this.subForm_);
						}
					}
					else if (this.page2_ == 3)
					{
						// Choice 0 returns the cursor to the origin slot while keeping the clerk
						// caught, so the next confirm places it. Event 190 runs only the first
						// time. Choice 1 shows details and releases the catch. Choice 2 sends the
						// clerk to stock.
						if (this.select_ == 0)
						{
							this.page2_ = this.p_data.s1_page2;
							this.select_ = this.p_data.s1_aryIndex;
							base.SetSoftLabel(main.AppData.softLabels_[14], main.AppData.softLabels_[13], null, null);
							if (!this.apdat_.CheckAlreadyEvent(190))
							{
								this.apdat_.ExecEvent(190, null, null);
							}
						}
						else
						{
							if (this.select_ == 1)
							{
								SubForm detailForm = new SubForm(26);
								detailForm.clerkData_index = this.p_data.s1_clerkId;
								this.page2_ = this.p_data.s1_page2;
								this.select_ = this.p_data.s1_aryIndex;
								this.p_data.ClearCatchClerk();
								return base.Push(detailForm);
							}
							if (this.select_ == 2 && this.p_data.s1_clerkId != -1)
							{
								this.p_data.Proc_clerkStock(this.p_data.s1_page, this.p_data.s1_page2, this.p_data.s1_aryIndex, this.p_data.s1_clerkId);
								this.page2_ = this.p_data.s1_page2;
								this.select_ = this.p_data.s1_aryIndex;
								this.p_data.ClearCatchClerk();
								this.apdat_.Push(MakeSystemDialog(2, null));
							}
						}
					}
				}
				else if (this.apdat_.IsPushSoftLabel(20))
				{
					// Soft label 20 sends the clerk under the cursor straight to stock, but only
					// when nothing is caught.
					if (this.p_data.s1_clerkId == -1 && targetClerkId != -1)
					{
						int storeIndex = 0;
						if (menuEntry[0] == 0)
						{
							storeIndex = menuEntry[1];
						}
						else
						{
							storeIndex = -1;
						}
						this.p_data.Proc_clerkStock(storeIndex, this.page2_, this.select_, targetClerkId);
						this.p_data.ClearCatchClerk();
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					// Soft label 2 backs out one level. At the list level it closes directly when
					// value1_ is 0. Otherwise it asks first, and a yes is handled by the dialog
					// check at the top of this branch.
					if (this.page2_ == 3)
					{
						this.page2_ = this.p_data.s1_page2;
						this.select_ = this.p_data.s1_aryIndex;
						this.p_data.ClearCatchClerk();
					}
					else if (this.page2_ == 1 || this.page2_ == 2 || this.page2_ == 5)
					{
						this.page2_ = 0;
						this.scrollValue_ = 0;
						this.p_data.s1_clerkId = -1;
					}
					else if (this.value1_ == 0)
					{
						this.p_data.RefreshStoreParam();
						formManager.Pop();
					}
					else
					{
						this.dialog_ = MakeDialog("店員編成を終了しても<br>よろしいですか", BUTTONSTR_HAI_IIE);
						return base.Push(this.dialog_);
					}
				}
				else if (this.apdat_.IsPushSoftLabel(13))
				{
					if (this.page2_ == 1 || this.page2_ == 2 || this.page2_ == 5 || this.page2_ == 0)
					{
						this.p_data.s1_clerkId = -1;
					}
				}
				else if (this.apdat_.IsPushSoftLabel(14))
				{
					if (this.page2_ == 0)
					{
						if (this.p_data.s1_clerkId != -1)
						{
							SubForm detailForm = new SubForm(26);
							detailForm.clerkData_index = this.p_data.s1_clerkId;
							return base.Push(detailForm);
						}
					}
					else if (targetClerkId != -1)
					{
						SubForm detailForm = new SubForm(26);
						detailForm.clerkData_index = targetClerkId;
						return base.Push(detailForm);
					}
				}
				// When the catch is cleared during this frame, the default soft labels are put
				// back.
				if (oldCatchClerkId != this.p_data.s1_clerkId && this.p_data.s1_clerkId == -1)
				{
					base.SetSoftLabel(main.AppData.softLabels_[14], main.AppData.softLabels_[2], null, null);
				}
			}
			else if (this.type_ == TYPE_CLERK_JOBSELECT)
			{
				this.frame_++;
				data.Job job = (data.Job)this.ary1.ElementAt(this.page_);
				int jobCount = this.ary1.Size();
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					this.page_ = (this.page_ - 1 + jobCount) % jobCount;
				}
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					this.page_ = (this.page_ + 1) % jobCount;
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					// A job can be chosen when the job is flagged possible or JOBCHANGE_ALLOK is
					// set, and only when it differs from the clerk's current job. result_ 1 tells
					// the clerk window to rebuild its job list.
					if (job.temp_possibleJobChange || data.Job.JOBCHANGE_ALLOK)
					{
						data.ClerkData jobClerk = this.apdat_.clerkData_[this.clerkData_index];
						if (jobClerk.job_.id_ != job.id_)
						{
							this.result_ = 1;
							formManager.Pop();
							SubForm setSkillForm = new SubForm(TYPE_JOB_CHANGE_SETSKILL);
							setSkillForm.clerkData_index = this.clerkData_index;
							// The skill-set form, event 41 and the job-change form are pushed in
							// this order.
							this.apdat_.Push(setSkillForm);
							this.apdat_.ExecEvent(41, null, null);
							SubForm jobChangeForm = new SubForm(TYPE_JOB_CHANGE);
							jobChangeForm.clerkData_index = this.clerkData_index;
							jobChangeForm.job_index = job.id_;
							this.apdat_.Push(jobChangeForm);
						}
					}
					else
					{
						this.apdat_.ExecEvent(54, null, null);
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					this.result_ = 0;
					formManager.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(9))
				{
					// The condition text lists every required job and level. A required job whose
					// state_ is 0 is shown without its name. Event 28 shows the list, and event 29
					// runs when there are no conditions.
					string conditionText = string.Empty;
					if (job.termJobChange_.Length > 0)
					{
						for (int t = 0; t < job.termJobChange_.Length; t++)
						{
							data.Job requiredJob = this.apdat_.job_[job.termJobChange_[t][0]];
							if (requiredJob.state_ == 0)
							{
								string previous = conditionText;
								conditionText = previous + "何かの職業 Lv" + job.termJobChange_[t][1] + "<br>";
							}
							else
							{
								conditionText += MyFormBase.LT("<0> Lv<1><br>", requiredJob.name_ + "\t" + job.termJobChange_[t][1]);
							}
						}
						this.apdat_.ExecEvent(28, conditionText, null);
					}
					else
					{
						this.apdat_.ExecEvent(29, null, null);
					}
				}
			}
			else if (this.type_ == TYPE_CLERK_SKILL_SELECT)
			{
				this.frame_++;
				int oldSelect = this.select_;
				int skillCount = this.ary1.Size();
				if (skillCount > 0)
				{
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.select_ = (this.select_ - 1 + skillCount) % skillCount;
					}
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.select_ = (this.select_ + 1) % skillCount;
					}
				}
				// Keeps the selection inside a six-row view. Example: select_ 8 with scrollValue_
				// 2 gives 2 + 6 <= 8, so scrollValue_ becomes 3.
				int visibleRows = 6;
				if (this.scrollValue_ > this.select_)
				{
					this.scrollValue_ = this.select_;
				}
				if (this.scrollValue_ + visibleRows <= this.select_)
				{
					this.scrollValue_ = this.select_ - visibleRows + 1;
				}
				// The explanation text layout is rebuilt only when the selection changes, not
				// every frame.
				if (oldSelect != this.select_)
				{
					int skillId = ((java.lang.JInteger)this.ary1.ElementAt(this.select_)).IntValue();
					data.Skill skill = this.apdat_.skill_[skillId];
					this.textLay_.Init();
					this.textLay_.SetSize(201f, 41f);
					this.textLay_.SetSpeed(3000);
					this.textLay_.SetColor(SC_WINDOW_BLACK);
					this.textLay_.SetLineSpace(4);
					this.textLay_.SetText(skill.explain_);
					this.textLay_.Flush();
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					data.ClerkData skillClerk = this.apdat_.clerkData_[this.clerkData_index];
					int equipSkillId = ((java.lang.JInteger)this.ary1.ElementAt(this.select_)).IntValue();
					// The skill is written into the slot chosen earlier by the clerk window,
					// stored in clerk_skillSet_index. Display values and store parameters are then
					// recomputed.
					skillClerk.skill_equipId[this.p_data.clerk_skillSet_index] = equipSkillId;
					skillClerk.SetDispValue();
					this.p_data.RefreshStoreParam();
					formManager.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					formManager.Pop();
				}
			}
			else if (this.type_ == TYPE_MENU_INFO)
			{
				this.frame_++;
				int[] menuSet = this.p_data.now_store[global::data.Menu.menuSet_storeIndex].menu_set;
				int itemCount = menuSet.Length;
				// menuSet_index is static and shared with TYPE_MENU_SELECT, which writes the
				// chosen menu into the store's menu set at that index.
				int oldMenuSetIndex = global::data.Menu.menuSet_index;
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					global::data.Menu.menuSet_index = (global::data.Menu.menuSet_index - 1 + itemCount) % itemCount;
				}
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					global::data.Menu.menuSet_index = (global::data.Menu.menuSet_index + 1) % itemCount;
				}
				if (this.canvas_.CheckKeyRepeat(131072))
				{
					this.select_ = (this.select_ - 1 + 2) % 2;
				}
				if (this.canvas_.CheckKeyRepeat(524288))
				{
					this.select_ = (this.select_ + 1) % 2;
				}
				// Graph parameters are refreshed only when the cursor moves onto an entry that is
				// not MENUSET_TOPINDEX.
				if (oldMenuSetIndex != global::data.Menu.menuSet_index && menuSet[global::data.Menu.menuSet_index] != MENUSET_TOPINDEX)
				{
					this.p_data.SetMDevGraphParam(this.apdat_.menu_[menuSet[global::data.Menu.menuSet_index]], this.apdat_.menu_[menuSet[global::data.Menu.menuSet_index]]);
				}
				// In column 1, value1_ scrolls through ary1 with four visible rows.
				if (this.select_ == 1 && this.ary1.Size() > 0)
				{
					itemCount = this.ary1.Size();
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.value1_ = (this.value1_ - 1 + itemCount) % itemCount;
					}
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.value1_ = (this.value1_ + 1) % itemCount;
					}
					int visibleRows = 4;
					if (this.scrollValue_ > this.value1_)
					{
						this.scrollValue_ = this.value1_;
					}
					if (this.scrollValue_ + visibleRows <= this.value1_)
					{
						this.scrollValue_ = this.value1_ - visibleRows + 1;
					}
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					SubForm menuSelectForm = new SubForm(TYPE_MENU_SELECT);
					return base.Push(menuSelectForm);
				}
				if (this.apdat_.IsPushSoftLabel(2))
				{
					formManager.Pop();
				}
			}
			else if (this.type_ == TYPE_MENU_GRAPH)
			{
				this.frame_++;
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					formManager.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					formManager.Pop();
				}
			}
			else if (this.type_ == TYPE_MENU_DEVELOP)
			{
				this.frame_++;
				// A yes on the start dialog pops this window, runs event 5 with the menu name and
				// starts development with the chosen foods, either of which may be null.
				if (this.dialog_ != null)
				{
					if (this.dialog_.result_ == 0)
					{
						this.dialog_ = null;
						formManager.Pop();
						data.Menu selectMenu = data.PlayerData.menuDev_selectMenu;
						this.apdat_.ExecEvent(5, selectMenu.name_, null);
						data.Food food = null;
						data.Food secondFood = null;
						if (data.PlayerData.menuDev_selectFood[0] != null)
						{
							food = data.PlayerData.menuDev_selectFood[0];
						}
						if (data.PlayerData.menuDev_selectFood[1] != null)
						{
							secondFood = data.PlayerData.menuDev_selectFood[1];
						}
						this.p_data.Start_developMenu(selectMenu, food, secondFood);
						this.p_data.ChMenuAndFoodNewMark();
						return true;
					}
					this.dialog_ = null;
				}
				if (this.canvas_.CheckKeyRepeat(65536) && this.page_ == 1)
				{
					this.page_ = 0;
				}
				// Moving to page 1 builds a preview of the finished menu and its comment from the
				// current selections.
				if (this.canvas_.CheckKeyRepeat(262144) && this.page_ == 0)
				{
					this.frame_ = 0;
					this.page_ = 1;
					data.Menu.CreateFinishMenu(data.PlayerData.menuDev_selectMenu, this.p_data.mdev_expect, data.PlayerData.menuDev_selectFood[0], data.PlayerData.menuDev_selectFood[1]);
					this.p_data.SetMDevComment(data.PlayerData.menuDev_selectMenu, this.p_data.mdev_expect);
				}
				if (this.page_ == 0)
				{
					int rowCount = 5;
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.select_ = (this.select_ - 1 + rowCount) % rowCount;
					}
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.select_ = (this.select_ + 1) % rowCount;
					}
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					if (this.page_ == 0)
					{
						// mdev_index records the chosen row so child windows know their target.
						// Rows 2 and 3 are food slots 0 and 1, which child windows reach through
						// mdev_index - 2.
						data.PlayerData.mdev_index = this.select_;
						if (this.select_ == 0)
						{
							SubForm clerkSelectForm = new SubForm(TYPE_MDEV_CLERK_SELECT);
							clerkSelectForm.nowStore_index = this.apdat_.GetNowStoreIndex();
							return base.Push(clerkSelectForm);
						}
						if (this.select_ == 1)
						{
							SubForm menuSelectForm = new SubForm(TYPE_MDEV_MENU_SELECT);
							return base.Push(menuSelectForm);
						}
						if (this.select_ == 2 || this.select_ == 3)
						{
							SubForm foodSelectForm = new SubForm(TYPE_MDEV_FOOD_SELECT);
							return base.Push(foodSelectForm);
						}
						if (this.select_ == 4)
						{
							// Development needs the clerk's disp_v[3] to be at least the menu's
							// rank_ plus the star_ of each chosen food. Example: rank 3 and foods
							// of 2 and 1 stars need 6, so a clerk at 5 fails; event 171 runs the
							// first time and event 55 afterwards.
							int clerkPower = 0;
							int requiredPower = 0;
							if (data.PlayerData.menuDev_selectClerk != null)
							{
								data.ClerkData menuDev_selectClerk = data.PlayerData.menuDev_selectClerk;
								clerkPower = menuDev_selectClerk.disp_v[3];
							}
							if (data.PlayerData.menuDev_selectMenu != null)
							{
								data.Menu menuDev_selectMenu = data.PlayerData.menuDev_selectMenu;
								requiredPower += menuDev_selectMenu.rank_;
							}
							if (data.PlayerData.menuDev_selectFood[0] != null)
							{
								data.Food selectFood = data.PlayerData.menuDev_selectFood[0];
								requiredPower += selectFood.star_;
							}
							if (data.PlayerData.menuDev_selectFood[1] != null)
							{
								data.Food selectFood = data.PlayerData.menuDev_selectFood[1];
								requiredPower += selectFood.star_;
							}
							if (clerkPower >= requiredPower)
							{
								this.dialog_ = MakeDialog("開発をスタートします", BUTTONSTR_HAI_IIE);
								return base.Push(this.dialog_);
							}
							if (!this.apdat_.CheckAlreadyEvent(171))
							{
								this.apdat_.ExecEvent(171, null, null);
							}
							else
							{
								this.apdat_.ExecEvent(55, null, null);
							}
						}
					}
					else
					{
						this.page_ = 0;
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					if (this.page_ == 0)
					{
						// Foods are taken from inventory when chosen, so cancelling puts one of
						// each back, capped at 99.
						for (int n = 0; n < 2; n++)
						{
							if (data.PlayerData.menuDev_selectFood[n] != null)
							{
								data.Food selectFood = data.PlayerData.menuDev_selectFood[n];
								selectFood.haveNum_ = main.AppData.ClampMax(selectFood.haveNum_ + 1, 99);
							}
						}
						this.p_data.ChMenuAndFoodNewMark();
						return formManager.Pop();
					}
					this.page_ = 0;
				}
				else
				{
					if (this.apdat_.IsPushSoftLabel(19))
					{
						return base.Push(new SubForm(TYPE_RECIPE_DICTIONARY));
					}
					if (this.apdat_.IsPushSoftLabel(8))
					{
						if (this.page_ == 0)
						{
							if (this.select_ == 2 || this.select_ == 3)
							{
								// Soft label 8 clears the food slot under the cursor and refunds
								// one unit of that food.
								if (data.PlayerData.menuDev_selectFood[this.select_ - 2] != null)
								{
									data.Food selectFood = data.PlayerData.menuDev_selectFood[this.select_ - 2];
									selectFood.haveNum_ = main.AppData.ClampMax(selectFood.haveNum_ + 1, 99);
									data.PlayerData.menuDev_selectFood[this.select_ - 2] = null;
								}
							}
						}
					}
					else if (this.apdat_.IsPushSoftLabel(15))
					{
						data.Menu.CreateFinishMenu(data.PlayerData.menuDev_selectMenu, this.p_data.mdev_expect, data.PlayerData.menuDev_selectFood[0], data.PlayerData.menuDev_selectFood[1]);
						SubForm graphForm = new SubForm(TYPE_MENU_GRAPH);
						return base.Push(graphForm);
					}
				}
				// The preview is recomputed at the end of every frame, so it reflects any
				// selection changed this frame.
				data.Menu.CreateFinishMenu(data.PlayerData.menuDev_selectMenu, this.p_data.mdev_expect, data.PlayerData.menuDev_selectFood[0], data.PlayerData.menuDev_selectFood[1]);
			}
			else if (this.type_ == TYPE_MENU_DEVELOP_FINISH)
			{
				this.frame_++;
				this.frame2_++;
				// Nothing happens before frame anime_develFinish[0]. Between [0] and [1], effects
				// play. Input is accepted from [1] on.
				if (this.frame_ >= this.anime_develFinish[0])
				{
					if (this.frame_ < this.anime_develFinish[1])
					{
						if (this.frame_ == this.anime_develFinish[0])
						{
							// Taste and charm are compared after dividing by 1000, so only
							// whole-unit differences show.
							int priceDiff = data.PlayerData.develFinsh_menu.GetMenuPrice() - data.PlayerData.menuDev_selectMenu.GetMenuPrice();
							int tasteDiff = this.p_data.study_pt_taste / 1000 - data.PlayerData.menuDev_selectMenu.menu_taste_ / 1000;
							int charmDiff = this.p_data.study_pt_charm / 1000 - data.PlayerData.menuDev_selectMenu.menu_charm_ / 1000;
							int delayStep = 10;
							int moveFrames = 12;
							// The three effects start 10 frames apart, sit 19 pixels apart, and
							// use coordinates scaled by 1000. Each display time is shortened by
							// its delay so all end together. Example: [3] - [0] = 100 gives 88, 78
							// and 68 frames after starts at 0, 10 and 20.
							int showFrames = this.anime_develFinish[3] - this.anime_develFinish[0] - moveFrames;
							int velocity = (int)game.GameUtil.SetVStop(-5000f, moveFrames / 2);
							int acceleration = (int)game.GameUtil.SetAStop(-5000f, moveFrames / 2);
							int baseY = 125;
							// In Japanese the price difference uses the regular effect; otherwise
							// the money-formatted variant is used.
							if (MyFormBase.Jp())
							{
								this.apdat_.AddEffectMDevFinish(0, moveFrames, showFrames, 201, baseY * 1000, velocity, acceleration, baseY * 1000, priceDiff);
							}
							else
							{
								this.apdat_.AddEffectMDevFinishEnMoney(0, moveFrames, showFrames, 201, baseY * 1000, velocity, acceleration, baseY * 1000, priceDiff);
							}
							this.apdat_.AddEffectMDevFinish(delayStep, moveFrames, showFrames - delayStep, 201, (baseY + 19) * 1000, velocity, acceleration, (baseY + 19) * 1000, tasteDiff);
							this.apdat_.AddEffectMDevFinish(delayStep * 2, moveFrames, showFrames - delayStep * 2, 201, (baseY + 38) * 1000, velocity, acceleration, (baseY + 38) * 1000, charmDiff);
						}
					}
					else
					{
						if (this.canvas_.CheckKeyRepeat(65536) && this.page_ == 1)
						{
							this.page_ = 0;
						}
						if (this.canvas_.CheckKeyRepeat(262144) && this.page_ == 0)
						{
							this.frame2_ = 0;
							this.page_ = 1;
							this.p_data.SetMDevGraphParam(data.PlayerData.develFinsh_menu, data.PlayerData.develFinsh_menu);
						}
						if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
						{
							// Confirming ends the study, applies the result to the selected menu,
							// copies the study points into it and reopens the develop window.
							// Event 196 always runs. Event 193 runs once when v_param_ entries 7,
							// 4 and 5 are all 100, and event 208 runs once when the price reaches
							// 50000.
							data.PlayerData.ChangeStudyState(0);
							formManager.Pop();
							data.Menu.CookEnd_setValue(data.PlayerData.develFinsh_menu, data.PlayerData.menuDev_selectMenu, false);
							data.PlayerData.menuDev_selectMenu.menu_taste_ = this.p_data.study_pt_taste;
							data.PlayerData.menuDev_selectMenu.menu_charm_ = this.p_data.study_pt_charm;
							this.apdat_.Push(new SubForm(TYPE_MENU_DEVELOP));
							this.apdat_.ExecEvent(196, null, null);
							if (data.PlayerData.menuDev_selectMenu.v_param_[7] == 100 && data.PlayerData.menuDev_selectMenu.v_param_[4] == 100 && data.PlayerData.menuDev_selectMenu.v_param_[5] == 100 && !this.apdat_.CheckAlreadyEvent(193))
							{
								this.apdat_.ExecEvent(193, data.PlayerData.menuDev_selectMenu.name_, null);
							}
							if (!this.apdat_.CheckAlreadyEvent(208) && data.PlayerData.menuDev_selectMenu.GetMenuPrice() >= 50000)
							{
								this.apdat_.ExecEvent(208, null, null);
							}
						}
						else if (this.apdat_.IsPushSoftLabel(2))
						{
							formManager.Pop();
						}
					}
				}
			}
			else if (this.type_ == TYPE_MDEV_MENU_SELECT)
			{
				this.frame_++;
				int oldPage = this.page_;
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					this.page_ = (this.page_ - 1 + global::data.Menu.subwin_disp.Length) % global::data.Menu.subwin_disp.Length;
				}
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					this.page_ = (this.page_ + 1) % global::data.Menu.subwin_disp.Length;
				}
				// Changing tab resets the row, and rows use the same six-row scroll as other
				// lists.
				if (oldPage != this.page_)
				{
					this.select_ = 0;
				}
				int rowCount = ((java.util.Vector<object>)global::data.Menu.subwin_disp[this.page_]).Size();
				if (rowCount > 0)
				{
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.select_ = (this.select_ - 1 + rowCount) % rowCount;
					}
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.select_ = (this.select_ + 1) % rowCount;
					}
				}
				int visibleRows = 6;
				if (this.scrollValue_ > this.select_)
				{
					this.scrollValue_ = this.select_;
				}
				if (this.scrollValue_ + visibleRows <= this.select_)
				{
					this.scrollValue_ = this.select_ - visibleRows + 1;
				}
				data.Menu menu = (data.Menu)global::data.Menu.subwin_disp[this.page_].ElementAt(this.select_);
				// While the English explanation is shown, this frame's input is skipped and false
				// is returned.
				if (this.DispEnExplain(menu, null))
				{
					return false;
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					if (this.type_ == TYPE_MDEV_MENU_SELECT)
					{
						// The scroll position is remembered only for the first tab. Any other tab
						// stores 0.
						this.p_data.menuDev_scrollValue[1] = this.scrollValue_;
						if (this.page_ != 0)
						{
							this.p_data.menuDev_scrollValue[1] = 0;
						}
						data.PlayerData.menuDev_selectMenu = menu;
						formManager.Pop();
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					formManager.Pop();
				}
			}
			else if (this.type_ == TYPE_MENU_SELECT || this.type_ == TYPE_MENUPROVIDE)
			{
				this.frame_++;
				// filledPages counts non-empty tabs. page2_ tracks the position among them, while
				// page_ walks the raw tabs and skips empty ones. Example: tab sizes {3, 0, 2} and
				// page_ 0 moving forward tests 1 (empty) and stops at 2.
				int filledPages = 0;
				for (int p = 0; p < global::data.Menu.subwin_disp.Length; p++)
				{
					if (((java.util.Vector<object>)global::data.Menu.subwin_disp[p]).Size() > 0)
					{
						filledPages++;
					}
				}
				int oldPage = this.page_;
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					this.page2_ = (this.page2_ - 1 + filledPages) % filledPages;
					while (true)
					{
						this.page_ = (this.page_ - 1 + global::data.Menu.subwin_disp.Length) % global::data.Menu.subwin_disp.Length;
						if (((java.util.Vector<object>)global::data.Menu.subwin_disp[this.page_]).Size() > 0)
						{
							break;
						}
					}
				}
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					this.page2_ = (this.page2_ + 1 + filledPages) % filledPages;
					while (true)
					{
						this.page_ = (this.page_ + 1) % global::data.Menu.subwin_disp.Length;
						if (((java.util.Vector<object>)global::data.Menu.subwin_disp[this.page_]).Size() > 0)
						{
							break;
						}
					}
				}
				if (oldPage != this.page_)
				{
					this.select_ = 0;
				}
				int rowCount = ((java.util.Vector<object>)global::data.Menu.subwin_disp[this.page_]).Size();
				if (rowCount > 0)
				{
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.select_ = (this.select_ - 1 + rowCount) % rowCount;
					}
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.select_ = (this.select_ + 1) % rowCount;
					}
				}
				int visibleRows = 6;
				if (this.scrollValue_ > this.select_)
				{
					this.scrollValue_ = this.select_;
				}
				if (this.scrollValue_ + visibleRows <= this.select_)
				{
					this.scrollValue_ = this.select_ - visibleRows + 1;
				}
				data.Menu menu = (data.Menu)global::data.Menu.subwin_disp[this.page_].ElementAt(this.select_);
				if (this.DispEnExplain(menu, null))
				{
					return false;
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					// A menu can be chosen only while haveNum_ is above 0. Selecting writes it
					// into the store's menu set and pops. Providing uses one (clamped at 0),
					// clears new_ and opens provision for this clerk and menu.
					if (menu.haveNum_ > 0)
					{
						if (this.type_ == TYPE_MENU_SELECT)
						{
							global::data.Menu.SetMenuSet(this.p_data.now_store[global::data.Menu.menuSet_storeIndex], global::data.Menu.menuSet_index, menu);
							return formManager.Pop();
						}
						if (this.type_ == TYPE_MENUPROVIDE)
						{
							menu.haveNum_ = main.AppData.ClampMin(menu.haveNum_ - 1, 0);
							menu.new_ = false;
							SubForm provideMainForm = new SubForm(TYPE_MENUPROVIDE_MAIN);
							provideMainForm.clerkData_index = this.clerkData_index;
							provideMainForm.menu_index = menu.id_;
							return base.Push(provideMainForm);
						}
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					return formManager.Pop();
				}
			}
			else if (this.type_ == TYPE_MENUSTREN_UP)
			{
				this.frame_++;
				this.frame2_++;
				data.Menu setMenu = null;
				// The strengthened menu is the one in the store's menu-set slot; the food was set
				// by the food selector through menuStren_foodId.
				int setMenuId = this.p_data.now_store[global::data.Menu.menuSet_storeIndex].menu_set[global::data.Menu.menuSet_index];
				if (setMenuId != -1)
				{
					setMenu = this.apdat_.menu_[setMenuId];
				}
				data.Food strenFood = this.apdat_.food_[global::data.Menu.menuStren_foodId];
				// A confirm before frame anime_strenFinish[6] skips to it. SE 13 plays if frame 25
				// had not yet been reached, so the sound is not lost.
				if (this.frame_ < this.anime_strenFinish[6])
				{
					if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
					{
						if (this.frame_ <= 25)
						{
							this.apdat_.PlaySe(13);
						}
						this.frame_ = this.anime_strenFinish[6];
						return true;
					}
				}
				if (this.frame_ < this.anime_strenFinish[0])
				{
					if (this.frame_ == 25)
					{
						this.apdat_.PlaySe(13);
					}
				}
				else if (this.frame_ >= this.anime_strenFinish[1])
				{
					if (this.frame_ < this.anime_strenFinish[6])
					{
						// At frame [5], if price, taste and charm each stay within their grade,
						// the rest of the animation is skipped by jumping to [6].
						if (this.frame_ == this.anime_strenFinish[5])
						{
							int priceDiff = data.PlayerData.menu_stren.GetMenuPrice() - setMenu.GetMenuPrice();
							int tasteDiff = data.PlayerData.menu_stren.menu_taste_ / 1000 - setMenu.menu_taste_ / 1000;
							int charmDiff = data.PlayerData.menu_stren.menu_charm_ / 1000 - setMenu.menu_charm_ / 1000;
							bool sameGrade = true;
							int menuPGrade = global::data.Menu.GetPriceGrade(setMenu.GetMenuPrice());
							if (menuPGrade != global::data.Menu.GetPriceGrade(setMenu.GetMenuPrice() + priceDiff))
							{
								sameGrade = false;
							}
							menuPGrade = global::data.Menu.GetMenuPGrade(setMenu.menu_taste_);
							if (menuPGrade != global::data.Menu.GetMenuPGrade(setMenu.menu_taste_ + tasteDiff))
							{
								sameGrade = false;
							}
							menuPGrade = global::data.Menu.GetMenuPGrade(setMenu.menu_charm_);
							if (menuPGrade != global::data.Menu.GetMenuPGrade(setMenu.menu_charm_ + charmDiff))
							{
								sameGrade = false;
							}
							if (sameGrade)
							{
								this.frame_ = this.anime_strenFinish[6];
							}
						}
					}
					else
					{
						if (this.canvas_.CheckKeyRepeat(65536) && this.page_ == 1)
						{
							this.page_ = 0;
						}
						if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
						{
							formManager.Pop();
							// Confirming applies the strengthening result. Event 193 runs once
							// when v_param_ entries 7, 4 and 5 are all 100.
							global::data.Menu.MstrenEnd_setValue(data.PlayerData.menu_stren, setMenu, true, strenFood);
							if (setMenu.v_param_[7] == 100 && setMenu.v_param_[4] == 100 && setMenu.v_param_[5] == 100 && !this.apdat_.CheckAlreadyEvent(193))
							{
								this.apdat_.ExecEvent(193, setMenu.name_, null);
							}
						}
						else if (this.apdat_.IsPushSoftLabel(2))
						{
							formManager.Pop();
						}
					}
				}
			}
			else if (this.type_ == TYPE_MDEV_FOOD_SELECT || this.type_ == TYPE_MENUSTREN_FOODSELECT)
			{
				this.frame_++;
				int oldPage = this.page_;
				if (this.canvas_.CheckKeyRepeat(65536))
				{
					this.page_ = (this.page_ - 1 + global::data.Menu.subwin_disp.Length) % global::data.Menu.subwin_disp.Length;
				}
				if (this.canvas_.CheckKeyRepeat(262144))
				{
					this.page_ = (this.page_ + 1) % global::data.Menu.subwin_disp.Length;
				}
				if (oldPage != this.page_)
				{
					this.select_ = 0;
				}
				int rowCount = ((java.util.Vector<object>)global::data.Menu.subwin_disp[this.page_]).Size();
				if (rowCount > 0)
				{
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.select_ = (this.select_ - 1 + rowCount) % rowCount;
					}
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.select_ = (this.select_ + 1) % rowCount;
					}
				}
				int visibleRows = 6;
				if (this.scrollValue_ > this.select_)
				{
					this.scrollValue_ = this.select_;
				}
				if (this.scrollValue_ + visibleRows <= this.select_)
				{
					this.scrollValue_ = this.select_ - visibleRows + 1;
				}
				int foodId = ((java.lang.JInteger)global::data.Menu.subwin_disp[this.page_].ElementAt(this.select_)).IntValue();
				// A food id of -1 is the empty entry. Confirming it refunds and clears the food in
				// the slot chosen by mdev_index, then pops.
				if (foodId != -1)
				{
					data.Food food = this.apdat_.food_[foodId];
					if (this.DispEnExplain(null, food))
					{
						return false;
					}
				}
				if (this.canvas_.CheckKeyPulse(1048576) || (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64)))
				{
					if (foodId == -1)
					{
						data.Food selectFood = data.PlayerData.menuDev_selectFood[data.PlayerData.mdev_index - 2];
						if (selectFood != null)
						{
							selectFood.haveNum_ = main.AppData.ClampMax(selectFood.haveNum_ + 1, 99);
							data.PlayerData.menuDev_selectFood[data.PlayerData.mdev_index - 2] = null;
						}
						return formManager.Pop();
					}
					data.Food food = this.apdat_.food_[foodId];
					if (food.haveNum_ > 0)
					{
						if (this.type_ == TYPE_MDEV_FOOD_SELECT)
						{
							// Each food slot keeps its own remembered scroll: index 2 for slot 0
							// and index 3 for slot 1. Any tab other than the first stores 0.
							int scrollSlot = 2;
							if (data.PlayerData.mdev_index == 2)
							{
								scrollSlot = 2;
							}
							else
							{
								scrollSlot = 3;
							}
							this.p_data.menuDev_scrollValue[scrollSlot] = this.scrollValue_;
							if (this.page_ != 0)
							{
								this.p_data.menuDev_scrollValue[scrollSlot] = 0;
							}
							// The food already in the target slot is refunded before the new one
							// is taken, so inventory stays consistent.
							if (data.PlayerData.mdev_index == 2 && data.PlayerData.menuDev_selectFood[0] != null)
							{
								data.PlayerData.menuDev_selectFood[0].haveNum_ = main.AppData.ClampMax(data.PlayerData.menuDev_selectFood[0].haveNum_ + 1, 99);
							}
							else if (data.PlayerData.mdev_index == 3 && data.PlayerData.menuDev_selectFood[1] != null)
							{
								data.PlayerData.menuDev_selectFood[1].haveNum_ = main.AppData.ClampMax(data.PlayerData.menuDev_selectFood[1].haveNum_ + 1, 99);
							}
							food.haveNum_--;
							if (data.PlayerData.mdev_index == 2)
							{
								data.PlayerData.menuDev_selectFood[0] = food;
							}
							else
							{
								data.PlayerData.menuDev_selectFood[1] = food;
							}
							formManager.Pop();
						}
						else if (this.type_ == TYPE_MENUSTREN_FOODSELECT)
						{
							// For strengthening, the food is used at once and its id is stored for
							// TYPE_MENUSTREN_UP, which is pushed on top.
							food.haveNum_--;
							global::data.Menu.menuStren_foodId = food.id_;
							food.new_ = false;
							return base.Push(new SubForm(TYPE_MENUSTREN_UP));
						}
					}
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					formManager.Pop();
				}
			}
			else if (this.type_ == TYPE_MDEV_CLERK_SELECT)
			{
				this.frame_++;
				// Tab 0 of subwin_disp holds clerk ids here. Confirming saves the scroll to slot 0
				// and sets the clerk for development.
				int rowCount = ((java.util.Vector<object>)global::data.Menu.subwin_disp[0]).Size();
				if (rowCount > 0)
				{
					if (this.canvas_.CheckKeyRepeat(131072))
					{
						this.select_ = (this.select_ - 1 + rowCount) % rowCount;
					}
					if (this.canvas_.CheckKeyRepeat(524288))
					{
						this.select_ = (this.select_ + 1) % rowCount;
					}
				}
				int visibleRows = 6;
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
					this.p_data.menuDev_scrollValue[0] = this.scrollValue_;
					data.PlayerData.menuDev_selectClerk = this.apdat_.clerkData_[((java.lang.JInteger)global::data.Menu.subwin_disp[0].ElementAt(this.select_)).IntValue()];
					formManager.Pop();
				}
				else if (this.apdat_.IsPushSoftLabel(2))
				{
					formManager.Pop();
				}
			}
			else
			{
				// Every type not handled above goes to UpdateManagementWindows, and its result is
				// returned.
				return this.UpdateManagementWindows();
			}
			// Branches that do not return early end the frame with true.
			return true;
		}
	}
}
