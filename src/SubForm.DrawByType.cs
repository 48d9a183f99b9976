/*
 * Draws one frame of a sub-window picked by type_, after first deciding whether this form should
 * draw at all, given which form is on top. Each type branch draws its window, text and pictures
 * with the shared Graphics g. Most branches also register touch regions through
 * surface.GameView.AddTouch, which the input handling matches later. The method reads fields such
 * as page_, select_, frame_, text_ and selectButtons_, and writes only err_method, err_line and,
 * in the clerk branch, page_. Branches that push a font size pop it again, and any type not
 * matched falls through to DrawClerkAndMenuInfoWindows.
 */
using data;
using game;
using kairo.common.cfg;
using kairo.unity.form;
using kairo.unity.surface;
using kairo.unity.ui;
using kairo.unity.util;
using Font = kairo.unity.ui.Font;
using Graphics = kairo.unity.ui.Graphics;

namespace form
{
    public partial class SubForm : MyFormBase
    {
	    /// <summary>
	    /// Dispatches on type_. Types 2, 16, 18 and 22 draw nothing, and the guard clauses below
	    /// can skip drawing entirely.
	    /// </summary>
	    private void DrawByType(Graphics g)
	    {
		    err_method = "DrawByType()";
		    // Nothing is drawn while untilActiveHide_ is set or the wait_ countdown is above zero.
		    if (untilActiveHide_ || wait_ > 0)
		    {
			    return;
		    }
            // isSkipWindow lets a non-menu form keep drawing under a type 21 SubForm on top when
            // IsSkipWindow() holds. The id check comes before the cast so the cast only happens on
            // a real SubForm.
            bool isSkipWindow = false;
		    var topForm = formMan_.GetTopForm();
		    if (topForm.GetId() == FORMID_SUBFORM && ((SubForm)topForm).type_ == 21 && IsSkipWindow())
		    {
			    isSkipWindow = true;
		    }
		    // A non-menu form draws only when it is the top form or the skip case applies.
		    if (!IsMenu() && !isSkipWindow && !apdat_.IsTopForm(this))
		    {
			    return;
		    }
		    // A menu that is not on top still draws, unless the top form is a non-menu SubForm,
		    // which hides the menus beneath it.
		    if (IsMenu() && !apdat_.IsTopForm(this))
		    {
			    var tf = formMan_.GetTopForm();
			    if (tf.GetId() == FORMID_SUBFORM
					    && !((SubForm)tf).IsMenu())
			    {
				    return;
			    }
		    }
		    // oldFont is captured before any branch changes the font. It is used to measure button
		    // labels, and a null font skips the update dialog's button row.
		    Font oldFont = g.GetFont((Font)null);
		    if (type_ == SubForm.TYPE_UPDATE_DIALOG)
		    {
                err_line = 205;
			    //データ更新ダイアログ
			    apdat_.DrawWindow(g, 210, 110, 0, "メッセージ", -12);
			    apdat_.DrawBox(g, 26, 109, 213, 148, -12);
			    if (text_ != null)
			    {
				    TextLayout.Draw(g, text_, 26, 105, 187, 32, SC_WINDOW_BLACK, 6, 5);
			    }
                err_line = 206;
			    if (selectButtons_ != null && oldFont != null)
			    {
				    // tw becomes the width of the widest non-null label plus 2, so every highlight
				    // has the same width. Null entries are skipped both here and when drawing, but
				    // they still occupy a slot in the spacing because x uses Length and j.
				    float tw = 0;
                    err_line = 2061;
				    for (int j = 0; j < selectButtons_.Length; j++)
				    {
					    if (selectButtons_[j] == null)
					    {
						    continue;
					    }
					    float lwidth = oldFont.StringWidthF(selectButtons_[j]);
					    if (tw < lwidth)
					    {
						    tw = lwidth;
					    }
				    }
				    tw += 2;
                    err_line = 2062;
				    int addX = 200;
				    int addY = 200;
				    for (int j = 0; j < selectButtons_.Length; j++)
				    {
					    if (selectButtons_[j] == null)
					    {
						    continue;
					    }
					    // Buttons are 30 px apart and centred on x 120. With 2 buttons, (2-1)*30/2
					    // = 15 gives x 105 and 135; with 3 buttons the result is x 90, 120 and
					    // 150.
					    int x = 120 - (selectButtons_.Length - 1) * 30 / 2 + j * 30;
					    if (j == select_)
					    {
						    g.SetColor(SC_WINDOW_SELECT);
						    // Only the button at select_ gets the highlight, which is tw+10 wide
						    // and leaves 5 px on each side of the widest label.
						    g.FillRect(x - tw / 2 - 5, 152, tw + 10, 17);
					    }
					    g.SetColor(SC_WINDOW_BLACK);
					    g.DrawString(selectButtons_[j], x, 155, 2);
					    // The touch rectangle is the highlight grown by addX/2 = 100 px left and
					    // right and addY/2 = 100 px up and down. With tw 40 and x 120 it spans x
					    // -5 to 245 and y 52 to 269. 131072 is 1<<17, so j sits in the bits below
					    // it.
					    surface.GameView.AddTouch(g, 3, (int)(x - tw / 2 - 5 - addX / 2), 152 - addY / 2, (int)(tw + 10) + addX, 17 + addY, 131072 | j);
				    }
			    }
                err_line = 207;
		    }
		    else if (type_ == 1
				    || type_ == 14
				    || type_ == 19)
		    {
                err_line = 205;
			    apdat_.DrawWindow(g, 210, 110, 0, "メッセージ", -12);
			    apdat_.DrawBox(g, 26, 109, 213, 148, -12);
			    if (text_ != null)
			    {
				    TextLayout.Draw(g, text_, 26, 105, 187, 32, SC_WINDOW_BLACK, 6, 5);
			    }
                err_line = 206;
			    // Types 1 and 19 go straight to the button row. Type 14 shows it only once
			    // saveState_ is 2 and both the labels and the font exist. Otherwise the layout
			    // matches the update dialog above.
			    if (type_ != 14
					    || (saveState_ == 2 && selectButtons_ != null && oldFont != null))
			    {
				    float tw = 0;
                    err_line = 2061;
				    for (int j = 0; j < selectButtons_.Length; j++)
				    {
					    if (selectButtons_[j] == null)
					    {
						    continue;
					    }
					    float lwidth = oldFont.StringWidthF(selectButtons_[j]);
					    if (tw < lwidth)
					    {
						    tw = lwidth;
					    }
				    }
				    tw += 2;
                    err_line = 2062;
				    int addX = 200;
				    int addY = 200;
				    for (int j = 0; j < selectButtons_.Length; j++)
				    {
					    if (selectButtons_[j] == null)
					    {
						    continue;
					    }
					    int x = 120 - (selectButtons_.Length - 1) * 30 / 2 + j * 30;
					    if (j == select_)
					    {
						    g.SetColor(SC_WINDOW_SELECT);
						    g.FillRect(x - tw / 2 - 5, 152, tw + 10, 17);
					    }
					    g.SetColor(SC_WINDOW_BLACK);
					    g.DrawString(selectButtons_[j], x, 155, 2);
					    surface.GameView.AddTouch(g, 3, (int)(x - tw / 2 - 5 - addX / 2), 152 - addY / 2, (int)(tw + 10) + addX, 17 + addY, 131072 | j);
				    }
			    }
                err_line = 207;
		    }
		    else if (type_ == 2)
		    {
			    // 描画なし
		    }
		    else if (type_ == 3)
		    {
			    // The menu types differ only in the mode passed to DrawMenu: 0 for type 3, 2 for
			    // type 5, and 1 for the rest. Each registers the same touch entry afterwards.
			    DrawMenu(g, 0);
			    surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
		    }
		    else if (type_ == 6)
		    {
			    DrawMenu(g, 1);
			    surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
		    }
		    else if (type_ == 4)
		    {
			    DrawMenu(g, 1);
			    surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
		    }
		    else if (type_ == 5)
		    {
			    DrawMenu(g, 2);
			    surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
		    }
		    else if (type_ == 7)
		    {
			    DrawMenu(g, 1);
			    surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
		    }
		    else if (type_ == 8)
		    {
			    DrawMenu(g, 1);
			    surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
		    }
		    else if (type_ == 9)
		    {
			    DrawMenu(g, 1);
			    surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
		    }
		    else if (type_ == 10)
		    {
			    DrawMenu(g, 1);
			    surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
		    }
		    else if (type_ == 20)
		    {
			    DrawMenu(g, 1);
			    surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
		    }
		    else if (type_ == SubForm.TYPE_STORE_DATA_ACTION)
		    {
			    // Both store-slot types draw the slot menu in mode 1 with the same touch entry as
			    // the menus.
			    DrawSlotMenu(g, 1);
			    surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
		    }
		    else if (type_ == SubForm.TYPE_STORE_NONE_ACTION)
		    {
			    DrawSlotMenu(g, 1);
			    surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
		    }
		    else if (type_ == 0)//通常ウインドウ
		    {
			    // Conversation window. The speaker's picture and name are chosen from
			    // humanCharaIndex_ below.
			    apdat_.DrawWindow(g, 202, 122, 0, "会話ウィンドウ", -12);
			    apdat_.DrawBox(g, 27, 82, 214, 159, -12);
			    g.DrawImage(apdat_.resCom_.img[41], 174, 157);
			    textLay_.Draw(g, 37, 90);
			    int addY = 0;
			    // When En() holds, the name is drawn in size 10 one pixel lower. The BackFontSize
			    // further down must pair with this PushFontSize.
			    if (En())
			    {
				    PushFontSize(g, 10);
				    addY = 1;
			    }
			    g.SetColor(SC_WINDOW_BLACK);
			    // -1 and -2 select two fixed characters with their own sprites and name constants.
			    // Values below 1000 index apdat_.guest_, and 1000 or more index apdat_.clerkData_
			    // after % 1000, so 1003 draws clerk 3.
			    if (humanCharaIndex_ == -1)
			    {
				    apdat_.DrawSeb(g, 193, 179, apdat_.resCom_.seb[33], apdat_.resCom_.img[200], 0);
				    g.DrawString(HISHOKO_NAME, 84, 164 + addY);
			    }
			    else if (humanCharaIndex_ == -2)
			    {
				    apdat_.DrawSeb(g, 193, 179, apdat_.resCom_.seb[65], apdat_.resCom_.img[198], 0);
				    g.DrawString(PUMPKIN_NAME, 84, 164 + addY);
			    }
			    else
			    {
				    if (humanCharaIndex_ < 1000)
				    {
					    Guest gu = apdat_.guest_[humanCharaIndex_ % 1000];
					    game.HumanManager.Draw_human(g, tempDisp_human, 193, 179, gu.id_, 0, 2, false, null, 0);
					    g.DrawString(gu.name_, 84, 164 + addY);
				    }
				    else
				    {
					    ClerkData cd = apdat_.clerkData_[humanCharaIndex_ % 1000];
					    game.HumanManager.Draw_clerk(g, tempDisp_human, 193, 179, cd.id_, 13, 2, cd.jobInfo_, false, cd.job_, cd.sex_);
					    g.DrawString(cd.name_, 84, 164 + addY);
				    }
			    }
			    if (En())
			    {
				    BackFontSize(g);
			    }

			    surface.GameView.AddTouch(2);
		    }
		    else if (type_ == 11)
		    {
			    //イベント表示
			    int eventId = eventIds_[page_];
			    // Event window. eventId 0 picks one banner image and any other id the other. Ids 0
			    // and 1 also pick the happy or the sad animation, and other ids get none.
			    apdat_.DrawWindow(g, 222, 170, 0, "イベント");
			    apdat_.DrawBox(g, 15, 139, 224, 202);
			    int yp = 0;
			    // yp = 164 - 68 + (68 - 46) / 2 = 96 + 11 = 107, the top of the banner image. The
			    // same value is recomputed later for the animation clip.
			    yp = 164 - 68 + (68 - 46) / 2;
			    if (eventId == 0)
			    {
				    g.DrawImage(apdat_.resCom_.img[130], 30, yp);
			    }
			    else
			    {
				    g.DrawImage(apdat_.resCom_.img[131], 30, yp);
			    }
			    yp = 164 - 5;
			    // The clip height for the text comes from frame_ through GameUtil.RateConvert with
			    // the bounds 5 to 60 and 0 to 48, so the visible text depends on the frame
			    // counter. The ClipRect is undone by the PopClip right after the text.
			    int eventHight = GameUtil.RateConvert(frame_, 5, 60, 0, 48, true);
			    g.ClipRect(0, yp, 240, eventHight, true);
			    // Under Jp() the text box is 49 px tall with a different last argument; other
			    // languages use 46.
			    if (Jp())
			    {
				    TextLayout.Draw(g, eventTexts_[page_], 28, yp, 182, 49, SC_WINDOW_BLACK, 6, 2);
			    }
			    else
			    {
				    TextLayout.Draw(g, eventTexts_[page_], 28, yp, 182, 46, SC_WINDOW_BLACK, 6, 5);
			    }
			    g.PopClip();
			    yp = 164 - 68 + (68 - 46) / 2;
			    g.ClipRect(0, yp, 240, 90 - 11, true);
			    // animeIndex advances every 2 frames and is clamped to the last entry of the
			    // offset table, so the pose holds once the table runs out. For example, frame_ 40
			    // with a 10-entry table uses entry 9.
			    int animeIndex = frame_ / 2;
			    if (eventId == 0)
			    {
				    if (animeIndex > EVENT_HAPPY_ANIME_OY.Length - 1)
				    {
					    animeIndex = EVENT_HAPPY_ANIME_OY.Length - 1;
				    }
				    int oy = EVENT_HAPPY_ANIME_OY[animeIndex] + 114 + 34;
				    apdat_.DrawSeb(g, 194 - 51, oy, apdat_.resCom_.seb[59], apdat_.resCom_.img[132], 0);
				    apdat_.DrawSeb(g, 194 - 51, oy, apdat_.resCom_.seb[59], apdat_.resCom_.img[132], 1);
			    }
			    else if (eventId == 1)
			    {
				    if (animeIndex > EVENT_SAD_ANIME_OY.Length - 1)
				    {
					    animeIndex = EVENT_SAD_ANIME_OY.Length - 1;
				    }
				    int oy = EVENT_SAD_ANIME_OY[animeIndex] + 114 + 34 - 3;
				    apdat_.DrawSeb(g, 194 - 51, oy, apdat_.resCom_.seb[60], apdat_.resCom_.img[133], 0);
				    apdat_.DrawSeb(g, 194 - 52, oy, apdat_.resCom_.seb[60], apdat_.resCom_.img[133], 1);
			    }
			    // isReverse is true except for eventId 1, and it is passed to every mini character
			    // below.
			    bool isReverse = true;
			    if (eventId == 1)// 0:嬉し顔 1:悲しみ絶叫
			    {
				    isReverse = false;
			    }
			    // Four mini characters are drawn at these x positions on y 143. i / 2 passes 0 for
			    // the first two and 1 for the last two.
			    int[] seris = { 149, 65, 174, 196 };
			    for (int i = 0; i < 4; i++)
			    {
				    p_data.Draw_miniChara(g, seris[i], 143, frame_, i / 2, isReverse);
			    }
			    surface.GameView.AddTouch(2);
			    // This PopClip closes the second ClipRect. Touch entry 2 is registered while that
			    // clip is still active.
			    g.PopClip();
		    }
		    else if (type_ == 12)
		    {
			    //セッティング
			    if (Jp())
			    {
				    // There are three settings layouts: one for Jp(), one for the language code
				    // en-US, and one shared by every other language.
				    DrawConfig_jp(g);
			    }
			    else if (Language.GetLanguageCode() == "en-US")
			    {
				    DrawConfig_en(g);
			    }
			    else
			    {
				    DrawConfig_lang(g);
			    }
		    }
		    else if (type_ == 13)
		    {
			    // Outside Jp(), addx = 20 - 20 + (300 - 220) / 2 = 40. This widens the window from
			    // 180 to 220 and moves the box edges and page arrows out by addx / 2 = 20 on each
			    // side.
			    int addx = 0;
			    if (!Jp())
			    {
				    addx = 20 - 20 + (300 - 220) / 2;
			    }
			    string title = "遊び方";
			    if (Jp())
			    {
				    // The title shows page_ + 1 over the number of manual pages, e.g. 2/5, and
				    // this window is drawn only under Jp() or En().
				    apdat_.DrawWindow(g, 180 + addx, 166, 0, title + " " + (page_ + 1) + "/" + apdat_.manualTexts_.Length);
			    }
			    else if (En())
			    {
				    apdat_.DrawWindow(g, 180 + addx, 166, 0, LT(title) + " " + (page_ + 1) + "/" + apdat_.manualTexts_.Length);
			    }
			    // The arrows shift by frame_ % 20 / 5, which steps 0, 1, 2, 3 every five frames,
			    // so each arrow bobs up to 3 px outward.
			    surface.GameView.AddTouch(g, 1, 149 - frame_ % 20 / 5 - addx / 2, 60 + 1, apdat_.resCom_.seb[28], 3, 16);
			    surface.GameView.AddTouch(g, 1, 193 + frame_ % 20 / 5 + addx / 2, 60 + 1, apdat_.resCom_.seb[28], 0, 18);
			    apdat_.DrawBox(g, 37 - addx / 2, 60, 203 + addx / 2, 197);
			    // The last manual page is an about screen with a title, the game name and a credit
			    // line in place of manual text.
			    if (page_ == apdat_.manualTexts_.Length - 1)
			    {
				    // このゲームについて
				    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
				    g.DrawString("このゲームについて", 120, 80, 2);
				    // When Config.TRIAL_VERSION is set, the name gets a Lite suffix, with a space
				    // except under Jp().
				    if (!Config.TRIAL_VERSION)
				    {
					    g.DrawString("大盛グルメ食堂", 120, 166, 2);
				    }
				    else
				    {
					    if (Jp())
					    {
						    g.DrawString(LT("大盛グルメ食堂") + "Lite", 120, 166, 2);
					    }
					    else
					    {
						    g.DrawString(LT("大盛グルメ食堂") + " Lite", 120, 166, 2);
					    }
				    }
				    g.DrawString("(C)ミナト工房", 120, 182, 2);
				    // The picture and Draw_manual are clipped to the 162×46 area at (39,101) until
				    // the PopClip.
				    g.ClipRect(39, 101, 162, 46, true);
				    g.DrawImage(apdat_.resMinigame_.img[10], 39, 101, 26, 27, 162, 46);
				    p_data.Draw_manual(g);
				    g.PopClip();
			    }
			    else
			    {
				    textLay_.Draw(g, 48 - addx / 2, 80);
			    }
			    surface.GameView.AddTouch(2, TouchOption.Create(2));
		    }
		    else if (type_ == 15)
		    {
			    if (Jp())
			    {
				    // Newspaper window. The page total comes from pagesNum_, and the arrows are
				    // registered only when there is more than one page.
				    apdat_.DrawWindow(g, 194, 186, 0, "まんぷく新聞 " + (page_ + 1) + "/" + pagesNum_ + "");
			    }
			    else if (En())
			    {
				    apdat_.DrawWindow(g, 194, 186, 0, LT("まんぷく新聞 ") + " " + (page_ + 1) + "/" + pagesNum_ + "");
			    }
			    g.DrawImage(apdat_.resCom_.img[89], 35, 59);
			    g.SetColor(SC_WINDOW_BLUE);
			    g.DrawString(name_, 120, 81, 2);
			    if (pagesNum_ > 1)
			    {
				    surface.GameView.AddTouch(g, 1, 149 - frame_ % 20 / 5, 46, apdat_.resCom_.seb[28], 3, 16);
				    surface.GameView.AddTouch(g, 1, 193 + frame_ % 20 / 5, 46, apdat_.resCom_.seb[28], 0, 18);
			    }
			    apdat_.DrawBox(g, 31, 82, 210, 209);
			    // The third argument is page_ * 18 * 6, so 108 per page; page 2 passes 216.
			    textLay_.Draw(g, 41, 106, page_ * 18 * 6);
			    surface.GameView.AddTouch(2, TouchOption.Create(2));
		    }
		    else if (type_ == 16)
		    {
			    // 描画なし
		    }
		    else if (type_ == 17) //クリアポイント
		    {
			    Draw_clearPoint(g);
			    surface.GameView.AddTouch(2, TouchOption.Create(2));
		    }
		    else if (type_ == 18)
		    {
			    // 描画なし
		    }
		    else if (type_ == 21)
		    {
			    //信用減少メッセージ
			    int dx = 4;
			    int dy = 108;
			    // fs, the box width, comes from frame_ via GameUtil.RateConvert with the bounds 1
			    // to 3 and 6 to 232. dx = 120 - fs / 2 keeps the box centred on x 120, so at fs
			    // 232 it starts at x 4.
			    int fs = GameUtil.RateConvert(frame_, 1, 3, 6, 232, true);
			    int hm = 53;
			    dx = 120 - fs / 2;
			    g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(43, 37, 32));//BORDER
			    // A border, two outlines each inset one more pixel, and a fill inset by three
			    // pixels make a bevelled frame 53 px tall.
			    g.DrawRect(dx, dy, fs - 1, hm - 1 - 1);
			    //影
			    g.DrawLine(dx, dy + hm - 2, dx + fs - 1, dy + hm - 2, 1);
			    g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(199, 184, 175));//影
			    g.DrawRect(dx + 1, dy + 1, fs - 1 - 2, hm - 1 - 3);
			    g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(163, 150, 141));//影
			    g.DrawRect(dx + 2, dy + 2, fs - 1 - 4, hm - 1 - 5);
			    g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(72, 61, 55));
			    g.FillRect(dx + 3, dy + 3, fs - 1 - 5, hm - 1 - 6);

			    // The text and the icon are drawn only once frame_ reaches 3.
			    if (frame_ >= 3)
			    {
				    g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(241, 241, 241));//FONT
				    if (Jp())
				    {
					    g.DrawString2(text_, 120, 135, 2);
				    }
				    else
				    {
					    g.DrawString2(text_, 120, 135, 5);
				    }
				    // The icon blinks: it is visible while frame_ % 45 is 0 to 29, that is, 30 of
				    // every 45 frames.
				    if (frame_ % 45 < 30)
				    {
					    apdat_.DrawSeb(g, 223, 148, apdat_.resCom_.seb[29], apdat_.resCom_.img[43], 0);
				    }
			    }
			    surface.GameView.AddTouch(2, TouchOption.Create(2));
		    }
		    else if (type_ == 22)
		    {
			    // 描画なし
		    }
		    else if (type_ == 23)
		    {
			    // 店舗選択
			    int left = -g.GetOriginX();
			    // left and top negate the graphics origin so the band starts at the screen's left
			    // edge in drawing coordinates. The band is bandH = 80 px tall and centred on
			    // centerY.
			    int top = -g.GetOriginY();
			    int viewW = GameForm.VIEW_W;
			    int viewH = GameForm.VIEW_H;
			    int bandH = 80;
			    int centerY = (top + viewH) / 2;
			    // The dark band is filled with a colour carrying alpha 100 under this render mode.
			    // SetRenderMode is called again with a different last value before the white edge
			    // lines are drawn.
			    g.SetRenderMode(0, 255, 255);
			    g.SetColor(Graphics.GetColorOfRGB(60, 60, 60, 100));
			    g.FillRect(left, centerY - bandH / 2, viewW, bandH);
			    g.SetRenderMode(0, 255, 0);
			    g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			    g.DrawLine(left, centerY - bandH / 2, viewW, centerY - bandH / 2, 1);
			    g.DrawLine(left, centerY + bandH / 2, viewW, centerY + bandH / 2, 1);
			    int drawn = 0;
			    for (int i = 0; i < p_data.now_store.Length; i++)
			    {
				    if (p_data.now_store[i] == null)
				    {
					    continue;
				    }
				    // sx uses drawn, the count of non-null stores already placed, rather than i,
				    // so empty slots leave no gap. Tiles are spread by GameUtil.RateConvert with
				    // the bounds -1 and p_data.nowStoreNum onto 0 to 240.
				    int sx = GameUtil.RateConvert(drawn, -1, p_data.nowStoreNum, 0, 240, true);
				    int sy = centerY - 19;
				    // The store at page_ is raised 9 px (centerY - 19 against centerY - 10) and
				    // drawn in lighter colours.
				    if (i != page_)
				    {
					    sy = centerY - 10;
				    }
				    if (i == page_)
				    {
					    g.SetColor(Graphics.GetColorOfRGB(252, 239, 193));
					    g.FillRect(sx - 19, sy, 38, 38);
					    g.SetColor(Graphics.GetColorOfRGB(255, 178, 255));
					    g.DrawRect(sx - 19 - 2, sy - 2, 41, 41);
					    g.SetColor(Graphics.GetColorOfRGB(236, 115, 64));
					    g.DrawRect(sx - 19 - 1, sy - 1, 39, 39);
					    g.SetColor(Graphics.GetColorOfRGB(247, 195, 170));
					    g.DrawRect(sx - 19, sy, 37, 37);
					    // Each tile registers a 98×98 touch area, the 38 px tile plus 30 px on
					    // every side, with the store index i ORed into the id.
					    surface.GameView.AddTouch(g, 3, sx - 19 - 30, sy - 30, 98, 98, 851968 | i);
				    }
				    else
				    {
					    g.SetColor(Graphics.GetColorOfRGB(240, 207, 145));
					    g.FillRect(sx - 19, sy, 38, 38);
					    g.SetColor(Graphics.GetColorOfRGB(202, 81, 45));
					    g.DrawRect(sx - 19 - 2, sy - 2, 41, 41);
					    g.SetColor(Graphics.GetColorOfRGB(226, 147, 123));
					    g.DrawRect(sx - 19 - 1, sy - 1, 39, 39);
					    g.SetColor(Graphics.GetColorOfRGB(240, 207, 145));
					    g.DrawRect(sx - 19, sy, 37, 37);
					    surface.GameView.AddTouch(g, 3, sx - 19 - 30, sy - 30, 98, 98, 851968 | i);
				    }
				    apdat_.DrawSeb(g, sx - 7, sy + 3, apdat_.resCom_.seb[55], apdat_.resCom_.img[70], i);
				    if (Jp())
				    {
					    apdat_.DrawSeb(g, sx + 4, sy + 32, apdat_.resCom_.seb[52], apdat_.resCom_.img[65], 3);
					    apdat_.DrawSeb(g, sx - 10, sy + 32, apdat_.resCom_.seb[52], apdat_.resCom_.img[65], i);
				    }
				    else
				    {
					    // Outside Jp(), the sprite with frame 3 is drawn at sx - 4 and the sprite
					    // with frame i at sx + 12, instead of sx + 4 and sx - 10.
					    apdat_.DrawSeb(g, sx + 4 - 10 + 2, sy + 32 + 1, apdat_.resCom_.seb[52], apdat_.resCom_.img[65], 3);
					    apdat_.DrawSeb(g, sx - 10 + 20 + 2, sy + 32, apdat_.resCom_.seb[52], apdat_.resCom_.img[65], i);
				    }
				    if (i == page_)
				    {
					    // Only the selected store gets the pointer sprite to the right of its
					    // tile.
					    apdat_.resCom_.seb[30].Draw(g, sx + 26, sy + 19, apdat_.resCom_.img, -1);
				    }
				    drawn++;
			    }
		    }
		    else if (type_ == 24 || type_ == 25)
		    {
			    // お客さん情報
			    int offsetY = 0;
			    // Type 24 uses a taller window and offsetY -16, which moves every row up by
			    // offsetY / 2 = 8 px. Type 25 keeps offsetY at 0.
			    if (type_ == 24)
			    {
				    apdat_.DrawWindow(g, 222, 153, 0, "お客さん情報", -12);
				    offsetY = -16;
			    }
			    else
			    {
				    apdat_.DrawWindow(g, 222, 135, 0, "お客さん情報", -12);
			    }
			    apdat_.DrawBox(g, 15, 75 + offsetY / 2, 224, 75 + offsetY / 2 + 98);
			    Guest guest = null;
			    if (type_ == 24)
			    {
				    // Type 24 finds the guest through a human in the current store, and only when
				    // human_job is 0. If no human is found, or its data_index is -1, the method
				    // returns after the window and box, without registering a touch entry.
				    game.Human human = null;
				    if (human_job == 0)
				    {
					    java.util.Vector humans = apdat_.hm.GetHumans_s(apdat_.GetNowStoreIndex());
					    human = (game.Human)humans.ElementAt(human_index);
				    }
				    if (human == null)
				    {
					    return;
				    }
				    if (human.data_index == -1)
				    {
					    return;
				    }
				    guest = apdat_.guest_[human.data_index];
			    }
			    else if (type_ == 25)
			    {
				    // Type 25 reads the guest directly by guest_index.
				    guest = apdat_.guest_[guest_index];
			    }
			    int ox = 18;
			    int oy = 71 + offsetY / 2;
			    // The generation icon and name are drawn only for generation_ below 6.
			    if (guest.generation_ < 6)
			    {
				    apdat_.DrawSeb(g, ox, oy, apdat_.resCom_.seb[63], apdat_.resCom_.img[77], guest.generation_);
				    g.SetColor(SC_WINDOW_BLACK);
				    g.DrawString(Generation.NAME[guest.generation_], ox + 18, oy + 2);
			    }
			    // 吹き出し
			    oy = 91 + offsetY / 2;
			    // These lines outline a speech bubble: a 200×37 box with cut corners and a small
			    // tail below it around x 76 to 80.
			    g.SetColor(Graphics.GetColorOfRGB(239, 237, 237));
			    g.DrawRect(19, oy, 200, 37);
			    g.SetColor(Graphics.GetColorOfRGB(222, 219, 219));
			    g.DrawLine(20, oy - 1, 218, oy - 1, 1);
			    g.DrawLine(20, oy + 38, 218, oy + 38, 1);
			    g.DrawLine(18, oy + 1, 18, oy + 36, 1);
			    g.DrawLine(220, oy + 1, 220, oy + 36, 1);
			    g.DrawLine(19, oy + 2, 21, oy, 1);
			    g.DrawLine(218, oy, 220, oy + 2, 1);
			    g.DrawLine(220, oy + 36, 218, oy + 38, 1);
			    g.DrawLine(21, oy + 38, 19, oy + 36, 1);
			    g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
			    g.FillRect(76, oy + 37, 3, 6);
			    g.SetColor(Graphics.GetColorOfRGB(222, 219, 219));
			    g.DrawLine(76, oy + 38, 76, oy + 42, 1);
			    g.SetColor(Graphics.GetColorOfRGB(222, 219, 219));
			    g.DrawLine(77, oy + 42, 80, oy + 39, 1);
			    g.SetColor(Graphics.GetColorOfRGB(223, 235, 239));
			    g.DrawLine(77, oy + 42 - 1, 80, oy + 39 - 1, 1);
			    g.SetColor(Graphics.GetColorOfRGB(239, 237, 237));
			    g.DrawLine(77, oy + 42 - 2, 80, oy + 39 - 2, 1);
			    ox = 28;
			    oy = 95 + offsetY / 2;
			    g.SetColor(SC_WINDOW_BLUE);
			    // The first line places the guest's stored best rating into the <0> slot of the
			    // localised text.
			    g.DrawString(LT("お店に点をつけるなら <0>点…。", (long)guest.storeEva_highScore), ox, oy);
			    g.DrawString(GetGuestMessage(guest), ox, oy + 16);
			    game.HumanManager.Draw_human(g, tempDisp_human, 65, oy + 57, guest.id_, 0, 1, false, null, 0);
			    g.SetColor(SC_WINDOW_BLACK);
			    g.DrawString(guest.name_, 97, oy + 39);
			    oy = 164 + offsetY / 2;
			    // Under Jp() the labels use the current font. Otherwise they use size 9 one pixel
			    // lower, with the friend value moved 8 px left to x 167.
			    if (Jp())
			    {
				    g.SetColor(SC_WINDOW_BLUE);
				    g.DrawString("食い気", 26, oy);
				    g.DrawString("お友達", 130, oy);
				    g.SetColor(SC_WINDOW_BLACK);
				    g.DrawString(GetGuestEatMem(guest), 66, oy);
				    g.DrawString(GetGuestFriendMem(guest), 175, oy);
			    }
			    else
			    {
				    int addY = 1;
				    PushFontSize(g, 9);
				    g.SetColor(SC_WINDOW_BLUE);
				    g.DrawString("食い気", 26, oy + addY);
				    g.DrawString("お友達", 130, oy + addY);
				    g.SetColor(SC_WINDOW_BLACK);
				    g.DrawString(GetGuestEatMem(guest), 66, oy + addY);
				    g.DrawString(GetGuestFriendMem(guest), 167, oy + addY);
				    BackFontSize(g);
			    }
			    g.SetColor(SC_WINDOW_BLACK);
			    // Only type 24 adds the prompt line at y 180.
			    if (type_ == 24)
			    {
				    oy = 180;
				    g.SetColor(SC_WINDOW_BLUE);
				    g.DrawString("タッチすると追跡します", 120, oy, 2);
			    }
			    surface.GameView.AddTouch(2);
		    }
		    else if (type_ == 26 || type_ == 27 || type_ == 28 || type_ == 30 || type_ == SubForm.TYPE_CLERK_JOBOFFER)
		    {
			    // 店員情報
			    page_ = scrollValue_;
			    // page_ has just been overwritten from scrollValue_, so the scroll position picks
			    // the page. Page 0 shows abilities, page 1 equipped skills, and page 2 and above
			    // the job history list.
			    ClerkData clerk = null;
			    if (type_ == 27 || type_ == 28)
			    {
				    // The clerk comes from a different source per type. Types 27 and 28 use
				    // clerkData_index, type 26 and job offers take ary2 at page2_, and type 30
				    // uses the index stored in p_data.clerks_stock at page2_.
				    clerk = apdat_.clerkData_[clerkData_index];
				    apdat_.DrawWindow(g, 222, 159, 0, "店員情報");
			    }
			    else if (type_ == 26)
			    {
				    clerk = (ClerkData)ary2.ElementAt(page2_);
				    if (ary2.Size() > 1)
				    {
					    // With more than one clerk, the title gets page2_ + 1 and the total as one
					    // tab-separated string, and the paging arrows are registered.
					    apdat_.DrawWindow(g, 222, 159, 0, LT("店員情報 <0>/<1>", (page2_ + 1) + "\t" + ary2.Size()));
					    surface.GameView.AddTouch(g, 1, 49 - frame_ % 20 / 5, 60, apdat_.resCom_.seb[28], 3, 16);
					    surface.GameView.AddTouch(g, 1, 188 + frame_ % 20 / 5, 60, apdat_.resCom_.seb[28], 0, 18);
				    }
				    else
				    {
					    apdat_.DrawWindow(g, 222, 159, 0, "店員情報");
				    }
			    }
			    else if (type_ == 30)
			    {
				    int clerkIndex = ((java.lang.JInteger)p_data.clerks_stock.ElementAt(page2_)).IntValue();
				    clerk = apdat_.clerkData_[clerkIndex];
				    if (p_data.clerks_stock.Size() == 1)
				    {
					    apdat_.DrawWindow(g, 222, 159, 0, "店員情報");
				    }
				    else
				    {
					    apdat_.DrawWindow(g, 222, 159, 0, LT("店員情報 <0>/<1>", (page2_ + 1) + "\t" + p_data.clerks_stock.Size()));
					    surface.GameView.AddTouch(g, 1, 49 - frame_ % 20 / 5, 60, apdat_.resCom_.seb[28], 3, 16);
					    surface.GameView.AddTouch(g, 1, 188 + frame_ % 20 / 5, 60, apdat_.resCom_.seb[28], 0, 18);
				    }
			    }
			    else if (type_ == SubForm.TYPE_CLERK_JOBOFFER)
			    {
				    clerk = (ClerkData)ary2.ElementAt(page2_);
				    if (ary2.Size() == 1)
				    {
					    apdat_.DrawWindow(g, 222, 159, 0, "求人募集");
				    }
				    else
				    {
					    apdat_.DrawWindow(g, 222, 159, 0, LT("求人募集 <0>/<1>", (page2_ + 1) + "\t" + ary2.Size()));
					    surface.GameView.AddTouch(g, 1, 49 - frame_ % 20 / 5, 60, apdat_.resCom_.seb[28], 3, 16);
					    surface.GameView.AddTouch(g, 1, 188 + frame_ % 20 / 5, 60, apdat_.resCom_.seb[28], 0, 18);
				    }
			    }
			    apdat_.DrawBox(g, 16, 79, 224, 177);
			    int rowY = 75;
			    // The header row appears on pages 0 and 1. A job offer shows only the name. An
			    // assigned clerk (nowStoreIndex not -1) shows the store icon, name and duty, and
			    // an unassigned one shows the name with the waiting-room label.
			    if (page_ == 0 || page_ == 1)
			    {
				    if (type_ == SubForm.TYPE_CLERK_JOBOFFER)
				    {
					    g.SetColor(SC_WINDOW_BLACK);
					    g.DrawString(clerk.name_, 48, rowY);
				    }
				    else if (clerk.nowStoreIndex != -1)
				    {
					    apdat_.DrawSeb(g, 23, rowY - 3, apdat_.resCom_.seb[55], apdat_.resCom_.img[70], clerk.nowStoreIndex);
					    g.SetColor(SC_WINDOW_BLACK);
					    g.DrawString(clerk.name_, 48, rowY);
					    if (Jp())
					    {
						    g.SetColor(SC_WINDOW_BLUE);
						    g.DrawString("担当", 147, rowY);
						    g.SetColor(SC_WINDOW_BLACK);
						    g.DrawString(ClerkData.JOBINFO_STR[clerk.jobInfo_], 183, rowY);
					    }
					    else
					    {
						    int addY = 1;
						    PushFontSize(g, 10);
						    g.SetColor(SC_WINDOW_BLUE);
						    g.DrawString("担当", 147, rowY + addY);
						    g.SetColor(SC_WINDOW_BLACK);
						    g.DrawString(ClerkData.JOBINFO_STR[clerk.jobInfo_], 173, rowY + addY);
						    BackFontSize(g);
					    }
				    }
				    else
				    {
					    g.SetColor(SC_WINDOW_BLACK);
					    g.DrawString(clerk.name_, 48, rowY);
					    if (Jp())
					    {
						    g.DrawString("控室", 165, rowY);
					    }
					    else
					    {
						    int addY = 1;
						    PushFontSize(g, 10);
						    g.DrawString("控室", 155, rowY + addY);
						    BackFontSize(g);
					    }
				    }
			    }
			    else
			    {
				    g.SetColor(SC_WINDOW_BLACK);
				    g.DrawString("経験職業の一覧", 120, rowY, 2);
			    }
			    // Job offers always show the hire prompt on the bottom line; for other types the
			    // bottom line depends on the page.
			    if (type_ == SubForm.TYPE_CLERK_JOBOFFER)
			    {
				    Draw_btmMsg(g, "タッチで採用する", 193);
			    }
			    else if (page_ == 0)
			    {
				    g.SetColor(SC_WINDOW_BLACK);
				    int workMonths = 0;
				    // workMonths counts which of the 12 low bits of goWorkMonthNum_ pass
				    // BitUtil.Check; for example, 0b1011 gives 3.
				    for (int m = 0; m < 12; m++)
				    {
					    if (BitUtil.Check(clerk.goWorkMonthNum_, 1 << m))
					    {
						    workMonths++;
					    }
				    }
				    if (Jp())
				    {
					    g.DrawString("今期", 24, 195);
					    g.DrawString("勤務", 96, 195);
					    g.DrawString(LT("", (long)workMonths), 90, 195, 4);
				    }
				    else
				    {
					    int addY = 1;
					    PushFontSize(g, 9);
					    g.DrawString("今期", 17, 195 + addY);
					    g.DrawString("勤務", 106, 195 + addY);
					    g.DrawString(LT("", (long)workMonths), 103, 195 + addY, 4);
					    BackFontSize(g);
				    }
				    if (type_ == 30)
				    {
					    Draw_btmMsg(g, "配属する", 181, 191);
					    // Both page-0 buttons register the same rectangle under id 20: the 73×17
					    // button at (145,191) adjusted by DLGSEL_TRECT[0]. Only the label differs
					    // for type 30.
					    surface.GameView.AddTouch(g, 4, 145 + DLGSEL_TRECT[0][0], 191 + DLGSEL_TRECT[0][1], 73 + DLGSEL_TRECT[0][2], 17 + DLGSEL_TRECT[0][3], 20);
				    }
				    else
				    {
					    Draw_btmMsg(g, "食事支給", 181, 191);
					    surface.GameView.AddTouch(g, 4, 145 + DLGSEL_TRECT[0][0], 191 + DLGSEL_TRECT[0][1], 73 + DLGSEL_TRECT[0][2], 17 + DLGSEL_TRECT[0][3], 20);
				    }
			    }
			    else if (page_ == 1)
			    {
				    g.SetColor(SC_WINDOW_BLUE);
				    g.DrawString("タッチでｽｷﾙを変更", 120, 195, 2);
			    }
			    else
			    {
				    Draw_btmMsg(g, "転職する", 193);
			    }
			    // The scroll value is 2 + ((ary1.Size() - 1) / 6 + 1) - 1. With 7 jobs, 6 / 6 + 1
			    // = 2 gives 3, covering pages 0 to 3, where pages 2 and 3 hold the six-entry
			    // lists.
			    apdat_.DrawVerticalScroll2(g, 225, 91, 4, 98, page_, 2 + ((ary1.Size() - 1) / 6 + 1) - 1, 1);
			    if (page_ == 0)
			    {
				    // 能力
				    game.HumanManager.Draw_clerk(g, tempDisp_human, 66, 134, clerk.id_, 0, 1, clerk.jobInfo_, true, clerk.job_);
				    // Level 5 in the current job adds a badge sprite, and at that level the
				    // experience shown below is forced to 0.
				    if (clerk.job_lv_[clerk.job_.id_] == 5)
				    {
					    apdat_.DrawSeb(g, 79, 125, apdat_.resCom_.seb[37], apdat_.resCom_.img[45], 1);
				    }
				    int bx = 122;
				    int by;
				    int[] values = clerk.disp_v;
				    // There are four parameter rows, 17 px apart from y 97. GameUtil.RateConvert
				    // scales row 3 from 3–99 and the others from 0–999, each onto 0–49 px.
				    for (int p = 0; p < 4; p++)
				    {
					    by = 97 + p * 17;
					    g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
					    g.DrawRect(bx, by, 91, 16);
					    g.SetColor(Graphics.GetColorOfRGB(191, 239, 243));
					    g.FillRect(bx + 1, by + 1, 40, 15);
					    g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
					    g.DrawLine(bx + 1 + 40, by, bx + 1 + 40, by + 15, 1);
					    g.SetColor(SC_WINDOW_BLUE);
					    if (Jp())
					    {
						    g.DrawString(ClerkData.PARAM_STR[p], bx + 1 + 20, by + 3, 2);
					    }
					    else
					    {
						    int addY = 1;
						    PushFontSize(g, 9);
						    g.DrawString(ClerkData.PARAM_STR[p], bx + 1 + 20, by + 3 + addY, 2);
						    BackFontSize(g);
					    }
					    int barW = 0;
					    if (p == 3)
					    {
						    barW = GameUtil.RateConvert(values[p], 3, 99, 0, 49, true);
					    }
					    else
					    {
						    barW = GameUtil.RateConvert(values[p], 0, 999, 0, 49, true);
					    }
					    g.SetColor(Graphics.GetColorOfRGB(133, 214, 81));
					    g.FillRect(bx + 42, by + 1, barW, 15);
					    g.SetColor(Graphics.GetColorOfRGB(92, 51, 51));
					    if (p == 3)
					    {
						    apdat_.DrawNumImage(g, 3, values[p], bx + 68, by + 4, 0, 2);
					    }
					    else
					    {
						    apdat_.DrawNumImage(g, 14, values[p], bx + 68, by + 4, 0, 2);
					    }
				    }
				    // 体力
				    g.DrawImage(apdat_.resCom_.img[109], 41, 137);
				    bx = 67;
				    by = 141;
				    // energyW = p_energy_ * 3 + 1, so 4 gives a 13 px frame. The fill is
				    // RateConvert(now_energy_, 0 to 100000 onto 0 to 10) times 3, so it grows in 3
				    // px steps, and a dark line marks the frame's right end.
				    int energyW = clerk.p_energy_ * 3 + 1;
				    g.DrawImage(apdat_.resCom_.img[45], bx, by, 0, 0, energyW, 5);
				    int gaugeW = GameUtil.RateConvert(clerk.now_energy_, 0, 100000, 0, 10, true) * 3;
				    g.DrawImage(apdat_.resCom_.img[45], bx + 1, by + 1, 1, 5, gaugeW, 3);
				    g.SetColor(Graphics.GetColorOfRGB(47, 103, 19));
				    g.DrawLine(bx + energyW - 1, by, bx + energyW - 1, by + 5 - 1, 1);
				    // 月給・職業
				    bx = 21;
				    by = 153;
				    g.SetColor(SC_WINDOW_BLACK);
				    g.DrawString("月給", bx, by);
				    g.DrawString(YEN("円", clerk.salary_), bx + 94, by, 4);
				    by += 18;
				    TextLayout.Draw(g, "" + clerk.job_.name_, bx, by, 85, 12, -16777216, 0, 33);
				    int lvOffset = 0;
				    // For zh-CN and TH(), the Lv label moves 10 px left.
				    if (Language.GetLanguageCode() == "zh-CN" || TH())
				    {
					    lvOffset = -10;
				    }
				    TextLayout.Draw(g, "Lv", bx + 95 + lvOffset, by, 25, 12, SC_WINDOW_BLACK, 0, 33);
				    apdat_.DrawNumImage(g, 3, (long)clerk.job_lv_[clerk.job_.id_], bx + 110, by);
				    g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
				    g.DrawRect(bx - 2, by - 3, 201, 17);
				    g.DrawLine(bx + 124, by - 3, bx + 124, by + 16, 1);
				    g.SetColor(Graphics.GetColorOfRGB(191, 239, 243));
				    g.FillRect(bx + 124 + 1, by - 3 + 1, 74, 16);
				    // zh-CN draws the experience label as size 9 text on a new Font and then sets
				    // that Font back to its earlier size. Other languages use an image.
				    if (Language.GetLanguageCode() == "zh-CN")
				    {
					    Font font = new Font();
					    int oldSize = font.GetSize();
					    font.SetSize(9, true);
					    g.SetFont(font);
					    g.SetColor(43, 118, 9);
					    g.DrawString("经验值", bx + 130, by, 1);
					    font.SetSize(oldSize, true);
					    g.SetFont(font);
				    }
				    else
				    {
					    g.DrawImage(apdat_.resCom_.img[54], bx + 130, by);
				    }
				    g.SetColor(Graphics.GetColorOfRGB(92, 51, 51));
				    int exp = clerk.job_exp_[clerk.job_.id_];
				    if (clerk.job_lv_[clerk.job_.id_] == 5)
				    {
					    exp = 0;
				    }
				    g.DrawString("" + exp, bx + 197, by - 2, 4);
				    // The red part is exp scaled from 0 up to the threshold in job_.exp_lv_ for
				    // the current level, onto 0–68 px. The green part is drawn 68 - gaugeW wide
				    // right after it.
				    gaugeW = GameUtil.RateConvert(exp, 0, clerk.job_.exp_lv_[clerk.job_lv_[clerk.job_.id_]], 0, 68, true);
				    g.SetColor(Graphics.GetColorOfRGB(242, 17, 13));
				    g.FillRect(151, 181, gaugeW, 3);
				    g.SetColor(Graphics.GetColorOfRGB(6, 85, 5));
				    g.FillRect(151 + gaugeW, 181, 68 - gaugeW, 3);
			    }
			    else if (page_ == 1)
			    {
				    // 装備スキル
				    g.SetColor(SC_WINDOW_BLACK);
				    // There are three skill slots, 25 px apart from y 108.
				    g.DrawString("装備スキル", 120, 95, 2);
				    int skillX = 49;
				    if (En())
				    {
					    skillX += 6;
				    }
				    for (int s = 0; s < 3; s++)
				    {
					    int sy = 108 + 25 * s;
					    g.DrawImage(apdat_.resCom_.img[110], skillX, sy, 56, 0, 145, 26);
					    int touchPad = 40;
					    // The touch area is the 145 px slot widened by touchPad 40 and starting 30
					    // px left of skillX (20 + 10), with slot s ORed into the id.
					    surface.GameView.AddTouch(g, 27, skillX - touchPad / 2 - 10, sy, 145 + touchPad, 26, 131072 | s);
					    // The first slot gets a marker image when the job's learn_skillId[0] is
					    // not -1.
					    if (s == 0 && clerk.job_.learn_skillId[0] != -1)
					    {
						    g.DrawImage(apdat_.resCom_.img[109], 18, sy + 2);
					    }
					    int skillId = clerk.skill_equipId[s];
					    Skill skill = null;
					    // A skillId of -1 means an empty slot, drawn as a grey label.
					    if (skillId != -1)
					    {
						    skill = apdat_.skill_[skillId];
					    }
					    if (skill == null)
					    {
						    g.SetColor(SC_WINDOW_GRAY);
						    g.DrawString("設定なし", skillX + 52, sy + 7, 2);
					    }
					    else
					    {
						    g.SetColor(SC_WINDOW_BLACK);
						    TextLayout.Draw(g, skill.dispName_, skillX, sy + 7, 104, 12, SC_WINDOW_BLACK, 0, 5);
					    }
					    if (skill != null)
					    {
						    g.SetColor(Graphics.GetColorOfRGB(227, 234, 237));
						    int savedSize = 0;
						    int lvAddY = 0;
						    int lvAddX = 0;
						    // For zh-CN and TH(), the Lv label uses a size-8 font and is nudged 3
						    // px down and left. A new Font at savedSize is set afterwards.
						    if (Language.GetLanguageCode() == "zh-CN" || TH())
						    {
							    Font smallFont = new Font();
							    savedSize = smallFont.GetSize();
							    smallFont.SetSize(8, true);
							    g.SetFont(smallFont);
							    lvAddY = 3;
							    lvAddX = -3;
						    }
						    TextLayout.Draw(g, "Lv", skillX + 113 + lvAddX, sy + 7 + lvAddY, 17, 12, Graphics.GetColorOfRGB(227, 234, 237), 0, 1);
						    if (Language.GetLanguageCode() == "zh-CN" || TH())
						    {
							    Font restoreFont = new Font();
							    restoreFont.SetSize(savedSize, true);
							    g.SetFont(restoreFont);
						    }
						    apdat_.DrawNumImage(g, 3, (long)skill.lv_, skillX + 113 + 14, sy + 6);
					    }
				    }
				    g.SetColor(Graphics.GetColorOfRGB(242, 204, 198));
				    g.DrawLine(skillX - 1, 108, skillX - 1, 183, 1);
				    // The cursor follows select_ down the slots and is not drawn for job offers.
				    if (type_ != SubForm.TYPE_CLERK_JOBOFFER)
				    {
					    apdat_.resCom_.seb[30].Draw(g, skillX + 150, 113 + 25 * select_ + 8, apdat_.resCom_.img, -1);
				    }
			    }
			    else
			    {
				    // 経験職業の一覧
				    if (ary1 == null)
				    {
					    // A null ary1 ends drawing here, after the header, bottom line and scroll
					    // bar are already drawn.
					    return;
				    }
				    // List pages start at page_ 2, and each shows six entries in two 102 px
				    // columns and three 31 px rows. For example, k 3 on page 3 is entry 9, drawn
				    // at (121,124).
				    int listPage = page_ - 2;
				    for (int k = 0; k < 6; k++)
				    {
					    int cx = 19 + k % 2 * 102;
					    int cy = 93 + k / 2 * 31;
					    int index = listPage * 6 + k;
					    // The loop stops at the first index past the list, so the last page may be
					    // partly empty.
					    if (index >= ary1.Size())
					    {
						    break;
					    }
					    // Each entry is an int array with the job id at [0] and the level at [1].
					    int[] entry = (int[])ary1.ElementAt(index);
					    Job job = apdat_.job_[entry[0]];
					    g.SetColor(Graphics.GetColorOfRGB(215, 215, 215));
					    g.DrawRect(cx, cy, 99, 31);
					    g.SetColor(Graphics.GetColorOfRGB(234, 207, 188));
					    g.DrawRect(cx + 1, cy + 1, 97, 28);
					    g.SetColor(Graphics.GetColorOfRGB(247, 210, 147));
					    g.DrawLine(cx + 1, cy + 30, cx + 1 + 99 - 2, cy + 30, 1);
					    g.SetColor(Graphics.GetColorOfRGB(255, 252, 245));
					    g.FillRect(cx + 2, cy + 2, 96, 14);
					    g.SetColor(Graphics.GetColorOfRGB(254, 243, 233));
					    g.FillRect(cx + 2, cy + 17, 96, 12);
					    g.SetColor(Graphics.GetColorOfRGB(254, 241, 216));
					    g.DrawLine(cx + 2, cy + 16, cx + 2 + 95, cy + 16, 1);
					    g.SetColor(SC_WINDOW_BLACK);
					    g.DrawString(job.name_, cx + 6, cy + 3);
					    int savedSize = 0;
					    int lvAddY = 0;
					    int lvAddX = 0;
					    if (Language.GetLanguageCode() == "zh-CN" || TH())
					    {
						    Font smallFont = new Font();
						    savedSize = smallFont.GetSize();
						    smallFont.SetSize(8, true);
						    g.SetFont(smallFont);
						    lvAddY = 3;
						    lvAddX = -3;
					    }
					    TextLayout.Draw(g, "Lv", cx + 70 + lvAddX, cy + 18 + lvAddY, 20, 12, SC_WINDOW_BLACK, 0, 1);
					    if (Language.GetLanguageCode() == "zh-CN" || TH())
					    {
						    Font restoreFont = new Font();
						    restoreFont.SetSize(savedSize, true);
						    g.SetFont(restoreFont);
					    }
					    apdat_.DrawNumImage(g, 3, (long)entry[1], cx + 70 + 16, cy + 17);
				    }
			    }
		    }
		    else
		    {
			    // Every type not matched above is drawn by DrawClerkAndMenuInfoWindows.
			    DrawClerkAndMenuInfoWindows(g);
		    }
	    }
    }
}
