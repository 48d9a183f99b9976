
/*
 * Draws this form's menu windows and runs their per-frame selection input. DrawMenu copies the
 * current language's row of WIDTH_DATA into the shared WIDTH array, then lays out one row per
 * menus_ entry inside the game view. For each row it draws a background, registers touch areas,
 * highlights the select_ row, and adds marker images and overlays for some window types.
 * DrawSlotMenu is a simpler variant positioned from a title sprite. FrameMenu advances frame_, an
 * opening counter capped at 3 that holds back text and borders until it reaches 3, redraws every
 * form, then moves select_ or returns the chosen row. The remaining methods draw a numeric input
 * field and star, treasure and heart indicators.
 */
using surface;
using system;
using java.util;
using game;
using main;
using data;
using kairo.unity.form;
using kairo.unity.ui;
using java.lang;

namespace form
{
    public partial class SubForm : MyFormBase
    {
        /// <summary>
        /// The parameter type is distinct from the field type_. type indexes WIDTH and ADD_W and is
        /// the frame passed to seb[21]. Type 0 uses a 27 px row pitch, row icons and the extra
        /// overlays further down; types 1 and 2 use a 26 px pitch. While frame_ is below 3 only the
        /// row backgrounds are drawn; labels, borders and markers appear once frame_ reaches 3.
        /// </summary>
        void DrawMenu(Graphics g ,int type)
        {
            int add_y = 2;
            // Each row is 27 px, plus 5. For example, 5 rows give 140. This height is used only to
            // keep the window above the bottom of the game view.
            int window_height = 27 * menus_.Length + 5;
            // WIDTH is overwritten on every call, so it always matches the current language before
            // being indexed by type. Row 0 of WIDTH_DATA is used when Jp() is true and row 1
            // otherwise.
            if (Jp())
            {
                for (int i = 0; i < WIDTH.Length; i++)
                {
                    WIDTH[i] = WIDTH_DATA[0][i];
                }
            }
            else
            {
                for (int i = 0; i < WIDTH.Length; i++)
                {
                    WIDTH[i] = WIDTH_DATA[1][i];
                }
            }
                
            int window_width = WIDTH[type];
            int adjust_width = ADD_W[type];
            // In Japanese the extra width is dropped, so the highlight bar and the arrow use only
            // the base width.
            if (Jp())
            {
                adjust_width = 0;
            }
            surface.GameView view = surface.GameView.GetInstance();

            var dx = 0;
            var dy = 0;
            // Offsets are relative to the graphics origin, and dx starts at the left safe-area
            // inset. If the window would cross the right edge, dx is replaced, not added to, so
            // the window ends exactly at the game width. For example, origin 300, width 120 and
            // game width 400 give dx = -20. dy stays 0 unless the same clamp applies at the
            // bottom.
            dx = view.GetBezellessSafeArea().Left;
            if (g.GetOriginX() + window_width > view.GetGameWidth())
            {
                dx = view.GetGameWidth() - window_width - g.GetOriginX();
            }
            if (g.GetOriginY() + window_height > view.GetGameHeight())
            {
                dy = view.GetGameHeight() - window_height - g.GetOriginY();
            }
            // is_vertical_set becomes true only when the top form has id 4 and its type_ is 3. The
            // cast assumes a form with id 4 is a SubForm.
            bool is_vertical_set = false;
            kairo.unity.form.FormBase form = this.formMan_.GetTopForm();
            if (form.GetId() == 4)
            {
                SubForm sub_form = (SubForm)form;
                if (sub_form.type_ == 3)
                {
                    is_vertical_set = true;
                }
            }
            for (int i = 0; i < menus_.Length; i++)
            {
                int[] m = menus_[i];

                // 1000 * frame_ / 3 gives 0, 333, 666 and 1000 as frame_ goes from 0 to 3. The
                // value is passed to DrawSeb for both of its trailing arguments.
                int frame = 1000 * this.frame_ / 3;
                int puni_ = (type * 2);
                if (i == this.select_)
                {
                    puni_ = puni_ + 1;
                }
                // Under type 0, backgrounds of rows after the first are drawn 1 px lower.
                int first_menu_dy = 0;
                if (i > 0)
                {
                    first_menu_dy = 1;
                }

                if (type == 0)
                {
                    this.apdat_.DrawSeb((Graphics)g, dx + 5, dy + 6 + 27 * i + first_menu_dy, this.apdat_.resCom_.seb[21], this.apdat_.resCom_.img, type, frame, frame);
                }
                else if (type == 1)
                {
                    this.apdat_.DrawSeb((Graphics)g, dx + 5, dy + 5 + 26 * i, this.apdat_.resCom_.seb[21], this.apdat_.resCom_.img, type, frame, frame);
                }
                else if (type == 2)
                {
                    this.apdat_.DrawSeb((Graphics)g, dx + 5, dy + 5 +  26 * i, this.apdat_.resCom_.seb[21], this.apdat_.resCom_.img, type, frame, frame);
                }
                if (type == 0)
                {
                    // The icon comes from MENU_ICON indexed by the row's id m[0]. Id 23 is the
                    // exception and reuses the icon at index 6.
                    int menu_icon = 0;
                    if (m[0] == 23)
                    {
                        menu_icon = SubForm.MENU_ICON[6];
                    }
                    else
                    {
                        menu_icon = SubForm.MENU_ICON[m[0]];
                    }
                    this.apdat_.DrawSeb((Graphics)g, dx + 9, dy + 9 + 26 * i + add_y, this.apdat_.resCom_.seb[22], this.apdat_.resCom_.img, menu_icon, frame, frame);
                }
                // Each touch id ORs the row index into 131072, so rows get distinct ids while i
                // stays below that bit. Touch rows are 27 px tall at a 27 px pitch and span
                // window_width. When type_ is 3 but is_vertical_set is false, no touch area is
                // added for the row.
                if (this.type_ == 3 && is_vertical_set)
                {
                    surface.GameView.AddTouch((Graphics)g, 8, dx, dy + 6 + 27 * i, window_width, 27, 131072 | i);
                }
                else if (this.type_ != 3)
                {
                    surface.GameView.AddTouch((Graphics)g, 9, dx, dy + 5 + 27 * i, window_width, 27, 131072 | i);
                }
                // Text starts 18 px into the window, or 36 px under type 0 so it clears the icon.
                // For a Japanese window with type_ 10, add_mojix shifts the label 6 px left.
                int add_mojix = 0;
                int mojix = dx + 18;
                if (type == 0)
                    mojix += 18;
                else if (Jp() && type_ == 10)
                {
                    add_mojix = -6;
                }
                // Type 0 labels sit 2 px lower (12 against 10). Both cases step 26 px per row.
                int mojiy = 0;
                if (type == 0)
                {
                    mojiy = dy + 12 + 26 * i;
                }
                else
                    mojiy = dy + 10 + 26 * i;
                int mx = mojix;
                int my = mojiy;
                // The selected row gets an orange bar. Under type 0 the bar is 70 + adjust_width
                // wide, plus 10 outside Japanese, and starts 4 px left of the text. For example,
                // ADD_W of 20 in English gives 100 px. Other types span window_width - 6 and start
                // 11 px left of the text.
                if (i == select_)
                {
                    g.SetColor(Graphics.GetColorOfRGB(253, 62, 0));
                    if (Jp())
                    {
                        if (type == 0)
                            g.FillRect((float)(mx - 4), (float)(my - 2 + add_y), (float)(70 + adjust_width), 16f);
                        else
                        {
                            g.FillRect(mx - 11, my - 2 + add_y, window_width - 6, 16);
                        }
                    }else if(type == 0)
                        g.FillRect((float)(mx - 4), (float)(my - 2 + add_y), (float)(70 + adjust_width+10), 16f);
                     else
                    {
                        g.FillRect(mx - 11, my - 2 + add_y, window_width - 6, 16);
                    }
                }
                if (i == select_)
                {
                    g.SetColor(SubForm.SC_MAINMENU_SELECT);
                }
                else
                {
                    g.SetColor(SubForm.SC_MAINMENU_NOTSELECT);
                }
                // Japanese and type 0 labels use the current font. Other types push font size 11,
                // or 10 with a 1 px drop for menu id 12 or when type_ is 9, and draw 8 px further
                // left. BackFontSize restores the previous size afterwards.
                if (frame_ >= 3)
                {
                    if (Jp())
                    {
                        g.DrawString(SubForm.MENU_STR[m[0]], (float)(mx + add_mojix), (float)(my + add_y));
                    }
                    else if (type == 0)
                    {
                        g.DrawString(SubForm.MENU_STR[m[0]], mx + add_mojix, my + add_y);
                    }
                    else
                    {
                        int menu_type = m[0];
                        int font_size = 11;
                        int font_add_y = 0;
                        if (menu_type == 12)
                        {
                            font_size = 10;
                            font_add_y = 1;
                        }
                        if (type_ == 9) { font_size = 10; font_add_y = 1; }
                        PushFontSize(g, font_size);
                        g.DrawString(SubForm.MENU_STR[m[0]], mx + add_mojix - 8, my + add_y + font_add_y);
                        BackFontSize(g);
                    }

                }
                // While the window is still opening, the per-row marker images below are skipped.
                if (frame_ < 3)
                    continue;
                if (this.type_ == 3)
                {
                    int job_type = m[0];
                }
                else if (this.type_ == 4)
                {
                    // For type_ 4, the row whose id is 7 gets marker img[91] if any entry of
                    // apdat_.menu_ has new_ set. Outside Japanese the marker moves 56 px right.
                    int opi = m[0];
                    if (opi == 7)
                    {
                        bool fl = false;
                        for (int menu_no = 0; menu_no < apdat_.menu_.Length; menu_no++)
                        {
                            if (apdat_.menu_[menu_no].new_)
                            {
                                fl = true;
                                break;
                            }
                        }
                        if (fl)
                        {
                            if (Jp())
                                g.DrawImage(apdat_.resCom_.img[91], dx + 4, mojiy + 4 + add_y);
                            else
                            {
                                g.DrawImage(apdat_.resCom_.img[91], dx + 4 + 56, mojiy + 4 + add_y);
                            }
                        }
                    }
                }
                else if (this.type_ == 9)
                {
                    // For type_ 9, row id 10 gets the same marker when any recipe_ entry has new_
                    // set.
                    int jij = m[0];
                    if (jij == 10)
                    {
                        bool fl = false;
                        for (int recipe_no = 0; recipe_no < apdat_.recipe_.Length; recipe_no++)
                        {
                            if (apdat_.recipe_[recipe_no].new_)
                            {
                                fl = true;
                                break;
                            }
                        }
                        if (fl)
                        {
                            if (Jp())
                                g.DrawImage(apdat_.resCom_.img[91], dx + 4, mojiy + 4 + add_y);
                            else
                            {
                                g.DrawImage(apdat_.resCom_.img[91], dx + 4 + 56, mojiy + 4 + add_y);
                            }
                        }
                    }
                }
            }
            // The border is drawn in three strokes: a light rectangle, a dark one 1 px outside it,
            // and a light line along the top edge. Heights follow the same 27 or 26 px pitch as
            // the rows.
            if (frame_ >= 3)
            {

                if (type == 0)
                {
                    g.SetColor(Graphics.GetColorOfRGB(219, 185, 138));
                    g.DrawRect(dx+4, dy+5, window_width-2, 27*menus_.Length+2);
                    g.SetColor(Graphics.GetColorOfRGB(44, 27, 20));
                    g.DrawRect((float)(dx +3), (float)(dy +4), (float)window_width, (float)(27 * menus_.Length + 4));
                    g.SetColor(Graphics.GetColorOfRGB(231, 231, 199));
                    g.DrawLine((float)(dx +5), (float)(dy +5), (float)(dx +5 + window_width -4), (float)(dy +5),1.0f);
                }
                else
                {
                    g.SetColor(Graphics.GetColorOfRGB(219, 185, 138));
                    g.DrawRect((float)(dx +4), (float)(dy +5), (float)(window_width - 2), (float)(26 * menus_.Length +1));
                    g.SetColor(Graphics.GetColorOfRGB(44, 27, 20));
                    g.DrawRect((float)(dx +3), (float)(dy +4), (float)(window_width), (float)(26 * menus_.Length + 3));
                    g.SetColor(Graphics.GetColorOfRGB(231, 231, 199));
                    g.DrawLine((float)(dx +5), (float)(dy +5), (float)(dx +5 + window_width -4), (float)(dy +5), 1.0f);
                }
            }
            // Type 0 markers are placed at fixed y offsets of 18, 43, 68 and 93 px, not at
            // looked-up rows, so they depend on the row order. When menus_ has exactly 7 rows,
            // offset 68 goes to the sell-item check, and the clerk and recipe markers move down 25
            // px.
            if (type == 0)
            {
                bool b5 = false;
                b5 = false;
                for (int i = 0; i < apdat_.menu_.Length; i++)
                {
                    if (apdat_.menu_[i].new_)
                    {
                        b5 = true;
                        break;
                    }
                }
                if (b5)
                {
                    g.DrawImage(apdat_.resCom_.img[91], dx +7, dy +7+18-1+add_y);
                }
                b5 = false;
                // A plan marker needs both new_ set and state_ equal to 1.
                for (int i = 0; i < apdat_.mplan_.Length; i++)
                {
                    if (apdat_.mplan_[i].new_ && apdat_.mplan_[i].state_ == 1)
                    {
                        b5 = true;
                        break;
                    }
                }
                if (b5)
                {
                    g.DrawImage(apdat_.resCom_.img[91], dx +7, dy +7+43-1+add_y);
                }
                b5 = false;
                if (menus_.Length == 7)
                {
                    bool b6 = false;
                    // Each pumpkin_sellItem element is an int[] whose first entry indexes food_.
                    for (int i = 0; i < p_data.pumpkin_sellItem.Size(); i++)
                    {
                        int[] k = (int[])p_data.pumpkin_sellItem.ElementAt(i);
                        Food f = apdat_.food_[k[0]];
                        if (f.new_)
                        {
                            b6 = true;
                            break;
                        }
                    }
                    if (b6)
                    {
                        g.DrawImage(apdat_.resCom_.img[91], dx + 7, dy + 7+68 - 1 + add_y);
                    }
                }
                b5 = false;
                // clerks holds JInteger ids that index clerkData_.
                for (int i = 0; i < p_data.clerks.Size(); i++)
                {
                    int cid = ((JInteger)p_data.clerks.ElementAt(i)).IntValue();
                    if (apdat_.clerkData_[cid].new_)
                    {
                        b5 = true;
                        break;
                    }
                }
                if (b5)
                {
                    int add_yyy = 0;
                    if (menus_.Length == 7)
                    {
                        add_yyy = 25;
                    }
                    g.DrawImage(apdat_.resCom_.img[91], dx + 7, dy + 7+68 - 1 + add_yyy + add_y);
                }

                b5 = false;
                for (int i = 0; i < apdat_.recipe_.Length; i++)
                {
                    if (apdat_.recipe_[i].new_)
                    {
                        b5 = true;
                        break;
                    }
                }
                if (b5)
                {
                    int add_yyy = 0;
                    if (menus_.Length == 7)
                    {
                        add_yyy = 25;
                    }
                    g.DrawImage(apdat_.resCom_.img[91], dx + 7, dy + 7+93 - 1 + add_yyy + add_y);
                }
                // When a menu is under study (menuDev_selectMenu is non-null and study_state is 1
                // or 3), a two-row panel is drawn at the right. drva then moves the plan gauges
                // down 31 px.
                bool drva = false;
                if (PlayerData.menuDev_selectMenu != null)
                {
                    if (PlayerData.study_state == 1 || PlayerData.study_state == 3)
                    {
                        drva = true;
                        if (Jp())
                        {

                            // The Japanese panel x is derived from VIEW_W, the window width, dx
                            // and both safe-area insets, so it lands near the right edge.
                            int ssj = GameForm.VIEW_W - window_width + dx + 3 - 4 - 3 + 1 - view.GetBezellessSafeArea().Left - view.GetBezellessSafeArea().Right;
                            int framed = 1000 * frame_ / 3;
                            int add_yyy = 0;
                            apdat_.DrawSeb(g, ssj + 2, dy + 6 + add_yyy, apdat_.resCom_.seb[21], apdat_.resCom_.img, type, framed, framed);
                            apdat_.DrawSeb(g, ssj + 2, dy + 6 + add_yyy + 27, apdat_.resCom_.seb[21], apdat_.resCom_.img, type, framed, framed);
                            if (frame_ >= 3)
                            {

                                g.SetColor(Graphics.GetColorOfRGB(219, 185, 138));
                                g.DrawRect(ssj + 1, dy + 5 + add_yyy, window_width - 2, 27 * 2 + 2);
                                g.SetColor(Graphics.GetColorOfRGB(44, 27, 20));
                                g.DrawRect(ssj, dy + 4 + add_yyy, window_width, 27 * 2 + 4);
                                g.SetColor(Graphics.GetColorOfRGB(98, 53, 8));
                                g.DrawString(LT("<0>を", PlayerData.menuDev_selectMenu.name_), (float)ssj + 59, (float)(dy + 13 + add_yyy), 2);
                                g.DrawString("研究中…", ssj + 29, dy + 32 + add_yyy);
                                ClerkData clerk = PlayerData.menuDev_selectClerk;
                                // The clip confines the clerk figure to a 30×24 box, and PopClip
                                // restores the previous clip.
                                g.ClipRect(ssj, add_yyy + 26, 30, 24, true);
                                HumanManager.Draw_clerk(g, tempDisp_human, ssj + 16, dy + 58 + add_yyy, clerk.id_, 0, 1, clerk.jobInfo_, false, clerk.job_);
                                g.PopClip();
                                // study_pt is passed to RateConvert with the ranges 0..10000 and
                                // 0..100. The result is drawn as a number with the seb[10] symbol
                                // beside it.
                                int rate = GameUtil.RateConvert(p_data.study_pt, 0, 10000, 0, 100);
                                this.apdat_.DrawNumImage(g, 10, (long)rate, ssj + 101, dy + 33 + add_yyy, 0, 4);
                                this.apdat_.DrawSeb(g, ssj + 102, dy + 33 + add_yyy, this.apdat_.resCom_.seb[10], this.apdat_.resCom_.img[17], 10);
                            }
                        }
                        else
                        {
                            // Outside Japanese the panel has a fixed width of 100 px against the
                            // game width. Its backgrounds are clipped to the panel, and smaller
                            // fonts (9 and 8) fit the text.
                            int width = 100;
                            int ssj = view.GetGameWidth() - width - view.GetBezellessSafeArea().Left - view.GetBezellessSafeArea().Right;
                            int framed = (1000 * frame_ / 3);
                            int add_yyyy = 0;
                            g.ClipRect(ssj, dy + 4 + add_yyyy, width, 27 * 2 + 4, true);
                            apdat_.DrawSeb(g, ssj + 2, dy + 6 + add_yyyy, apdat_.resCom_.seb[21], apdat_.resCom_.img, type, framed, framed);
                            apdat_.DrawSeb(g, ssj + 2, dy + 6 + add_yyyy + 27, apdat_.resCom_.seb[21], apdat_.resCom_.img, type, framed, framed);
                            g.PopClip();
                            if (frame_ >= 3)
                            {

                                g.SetColor(Graphics.GetColorOfRGB(219, 185, 138));
                                g.DrawRect(ssj + 1, dy + 5 + add_yyyy, width - 2 - 2, 27 * 2 + 2);
                                g.SetColor(Graphics.GetColorOfRGB(44, 27, 20));
                                g.DrawRect(ssj, dy + 4 + add_yyyy, width - 2, 27 * 2 + 4);
                                g.SetColor(Graphics.GetColorOfRGB(98, 53, 8));
                                PushFontSize(g, 9);
                                g.DrawString(LT("<0>を", PlayerData.menuDev_selectMenu.name_), ssj + width / 2 - 14 - 6, (float)dy + 13 + add_yyyy+1+1, 1);
                                BackFontSize(g);
                                PushFontSize(g, 8);
                                g.DrawString("研究中…", ssj + 29 - 20 - 3, dy + 32 + add_yyyy + 2 + 6);
                                BackFontSize(g);
                                ClerkData clerk = PlayerData.menuDev_selectClerk;
                                g.ClipRect(ssj, add_yyyy + 26-20, 30, 24, true);
                                HumanManager.Draw_clerk(g, tempDisp_human, ssj + 16, dy + 58 + add_yyyy - 20, clerk.id_, 0, 1, clerk.jobInfo_, false, clerk.job_);
                                g.PopClip();
                                int rate = GameUtil.RateConvert(p_data.study_pt, 0, 10000, 0, 100);
                                this.apdat_.DrawNumImage(g, 10, (long)rate, ssj + width -14, dy + 33 + add_yyyy + 6, 0, 4);
                                this.apdat_.DrawSeb(g, ssj + width - 14 + 1, dy + 33 + add_yyyy + 6, this.apdat_.resCom_.seb[10], this.apdat_.resCom_.img[17], 10);
                            }
                        }
                    }
                }

                // One gauge is drawn per now_store slot that is non-null and has an acting
                // instruction other than -1. Rows step 21 px (hdh - 1) by slot index i, not by how
                // many were drawn, so skipped slots leave gaps.
                int window_x = GameForm.VIEW_W - 80 - 34 - view.GetBezellessSafeArea().Right;
                int window_y = 34;
                if (drva)
                {
                    window_y += 31;
                }
                int hdh = 22;
                for (int i = 0; i < p_data.now_store.Length; i++)
                {
                    Store s_ = p_data.now_store[i];
                    if(s_ == null)
                        continue;
                    if (s_.acting_leaderInstructId_ == -1)
                        continue;
                    ManagePlan p = apdat_.mplan_[s_.acting_leaderInstructId_];
                    // The plan term is scaled as term_ * 3 * 3600 / 24. For example, term_ 8 gives
                    // 3600, which is passed with acting_cnt to get a 0..100 percentage.
                    int rate = GameUtil.RateConvert(p.acting_cnt, (p.term_ * 3 * 3600) / 24, 0, 0, 100);
                    // The gauge box grows with frame_ over 0..3. The width target is 113, and the
                    // height target is 130 / 8 + 2 = 18 with integer division.
                    int w = GameUtil.RateConvert(frame_, 0, 3, 0, 113);
                    int h = GameUtil.RateConvert(frame_, 0, 3, 0, 130 / 8 + 2);
                    g.DrawImage(apdat_.resCom_.img[80], window_x - 3, window_y + 2 + (hdh - 1) * i, 0, 0, w, h);
                    g.SetColor(Graphics.GetColorOfRGB(219, 185, 138));
                    g.DrawRect(window_x - 3 - 1, window_y + 1 + (hdh - 1) * i, w + 1, h + 1);
                    g.SetColor(Graphics.GetColorOfRGB(231, 231, 199));
                    g.DrawLine(window_x - 3 - 1, window_y + 1 + (hdh - 1) * i, window_x - 3 - 1 + w + 1, window_y + 1 + (hdh - 1) * i, 1F);
                    g.SetColor(Graphics.GetColorOfRGB(49, 27, 20));
                    g.DrawRect(window_x - 3 - 1 - 1, window_y + 1 + (hdh - 1) * i - 1, w + 3, h + 3);
                    int mojix = window_x + 1;
                    int mojiy = window_y + 5 + (i * (hdh - 1));
                    if (frame_ >= 3)
                    {
                        // Both branches draw the task name and the percentage the same way. The
                        // non-Japanese branch wraps them in font size 11.
                        if (Jp())
                        {
                            g.SetColor(SC_WINDOW_BLACK);
                            g.DrawString(ManagePlan.TASK_NAME[p.task_], mojix, mojiy);
                            g.SetColor(SC_WINDOW_BLUE);
                            g.DrawString(LT("<0>%", rate), (mojix + 102), mojiy, 4);
                        }
                        else
                        {
                            PushFontSize(g, 11);
                            g.SetColor(SC_WINDOW_BLACK);
                            g.DrawString(ManagePlan.TASK_NAME[p.task_], mojix, mojiy);
                            g.SetColor(SC_WINDOW_BLUE);
                            g.DrawString(LT("<0>%", rate), (mojix + 102), mojiy, 4);
                            BackFontSize(g);
                        }
                    }

                }

            }

            // The selection arrow is drawn only when this form is on top. Its y follows select_ at
            // a 26 px pitch. The offsets are tuned per type, with an extra -4 for English type 0.
            if (apdat_.IsTopForm(this))
            {
                int height_add = UPARROW_ADDH;
                int arrow_dy = 1;
                if (type == 0)
                {
                    if (En()) height_add += -4;
                }
                else if (type == 1)
                {
                    height_add += 12;
                    arrow_dy += -3;
                }
                else if (type == 2)
                {
                    height_add += 14;
                    arrow_dy += -3;
                }
                // Windows whose dx is below 120 get the arrow past their right edge; others get it
                // at their left edge.
                if (dx < 120)
                {
                    apdat_.resCom_.seb[30].Draw(g, (float)(dx + window_width + height_add + adjust_width), dy + 26 * select_ + 19 + arrow_dy, apdat_.resCom_.img, -1);
                }
                else
                {
                    apdat_.resCom_.seb[30].Draw(g, dx - 2 + adjust_width, dy + 26 * select_ + 19 + arrow_dy, apdat_.resCom_.img, -1);
                }
            }
        }

        /// <summary>
        /// Always uses WIDTH_DATA row 1, whatever the language. The window is anchored to the
        /// bounding rect of title sprite seb[7], centred horizontally by half its width and placed
        /// a fifth of the remaining height down. yadd then drops it 23 px plus (seb[10] height + 2)
        /// for each storeSelect_. For example, a height of 30 with storeSelect_ 2 gives 87 px.
        /// </summary>
        private void DrawSlotMenu(Graphics g, int type)
        {
            int add_y = 2;
            int window_height = 27 * menus_.Length + 5;
            for (int i = 0; i < WIDTH.Length; i++)
            {
                WIDTH[i] = WIDTH_DATA[1][i];
            }
            int window_width = WIDTH[type];
            int adjust_width = ADD_W[type];
            surface.GameView view = surface.GameView.GetInstance();

            var dx = 0;
            var dy = apdat_.frmTitle_.resTitle_.seb[7].GetBoundingRect()[3];
            int width = apdat_.frmTitle_.resTitle_.seb[7].GetBoundingRect()[2];
            dx = view.GetGameWidth() / 2 + width / 2 + apdat_.frmTitle_.resTitle_.seb[7].GetBoundingRect()[0];
            dy = (view.GetGameHeight() - dy) / 5 + apdat_.frmTitle_.resTitle_.seb[7].GetBoundingRect()[1];
            int height = apdat_.frmTitle_.resTitle_.seb[10].GetBoundingRect()[3];
            int yadd = dy + 23 + (height+2) * storeSelect_;

            for (int i = 0; i < menus_.Length; i++)
            {
                int[] m = menus_[i];

                int frame = 1000 * this.frame_ / 3;
                int puni_ = (type * 2);
                if (i == this.select_)
                {
                    puni_ = puni_ + 1;
                }
                int first_menu_dy = 0;
                if (i > 0)
                {
                    first_menu_dy = 1;
                }

                // Only type 1 draws row backgrounds here.
                if (type == 1)
                {
                    this.apdat_.DrawSeb((Graphics)g, dx + 5, yadd + 5 + 26 * i, this.apdat_.resCom_.seb[21], this.apdat_.resCom_.img, type, frame, frame);
                }
                // Touch areas use the same id scheme as DrawMenu and are skipped when type_ is 3.
                if (type_ != 3)
                {
                    surface.GameView.AddTouch((Graphics)g, 9, dx, yadd + 5 + 27 * i, window_width, 27, 131072 | i);
                }
                int add_mojix = 0;
                int mojix = dx + 18;
                int mojiy = yadd + 10 + 26 * i;
                int mx = mojix;
                int my = mojiy;
                if (i == select_)
                {
                    g.SetColor(Graphics.GetColorOfRGB(253, 62, 0));
                    if (type == 0)
                        g.FillRect((float)(mx - 4), (float)(my - 2 + add_y), (float)(70 + adjust_width + 10), 16f);
                    else
                    {
                        g.FillRect(mx - 11, my - 2 + add_y, window_width - 6, 16);
                    }
                }
                if (i == select_)
                {
                    g.SetColor(SubForm.SC_MAINMENU_SELECT);
                }
                else
                {
                    g.SetColor(SubForm.SC_MAINMENU_NOTSELECT);
                }
                // Labels always use font size 11 with an 8 px left shift, in every language.
                if (frame_ >= 3)
                {
                    int menu_type = m[0];
                    int font_size = 11;
                    int font_add_y = 0;
                    PushFontSize(g, font_size);
                    g.DrawString(SubForm.MENU_STR[m[0]], mx + add_mojix - 8, my + add_y + font_add_y);
                    BackFontSize(g);

                }
                if (frame_ < 3)
                    continue;

            }
            if (frame_ >= 3)
            {

                if (type == 0)
                {
                    g.SetColor(Graphics.GetColorOfRGB(219, 185, 138));
                    g.DrawRect(dx + 4, yadd + 5, window_width - 2, 27 * menus_.Length + 2);
                    g.SetColor(Graphics.GetColorOfRGB(44, 27, 20));
                    g.DrawRect((float)(dx + 3), (float)(yadd + 4), (float)window_width, (float)(27 * menus_.Length + 4));
                    g.SetColor(Graphics.GetColorOfRGB(231, 231, 199));
                    g.DrawLine((float)(dx + 5), (float)(yadd + 5), (float)(dx + 5 + window_width - 4), (float)(yadd + 5), 1.0f);
                }
                else
                {
                    g.SetColor(Graphics.GetColorOfRGB(219, 185, 138));
                    g.DrawRect((float)(dx + 4), (float)(yadd + 5), (float)(window_width - 2), (float)(26 * menus_.Length + 1));
                    g.SetColor(Graphics.GetColorOfRGB(44, 27, 20));
                    g.DrawRect((float)(dx + 3), (float)(yadd + 4), (float)(window_width), (float)(26 * menus_.Length + 3));
                    g.SetColor(Graphics.GetColorOfRGB(231, 231, 199));
                    g.DrawLine((float)(dx + 5), (float)(yadd + 5), (float)(dx + 5 + window_width - 4), (float)(yadd + 5), 1.0f);
                }
            }
            // The arrow always goes to the right of the window, with fixed type-1 offsets.
            if (apdat_.IsTopForm(this))
            {
                int height_add = UPARROW_ADDH;
                int arrow_dy = 1;
                height_add += 12;
                arrow_dy += -3;
                apdat_.resCom_.seb[30].Draw(g, (float)(dx + window_width + height_add + adjust_width), yadd + 26 * select_ + 19 + arrow_dy, apdat_.resCom_.img, -1);
            }

        }

        /// <summary>
        /// Uses -1 as the result stored when the menu is cancelled.
        /// </summary>
        int[] FrameMenu()
        {
            return FrameMenu(-1);
        }
        /// <summary>
        /// Meant to be called once per frame. It returns the selected menus_ row array on confirm
        /// and null otherwise. A cancel sets result_ to backResult, pops this form, and still
        /// returns null.
        /// </summary>
        int[] FrameMenu(int backResult)
        {
            // frame_ saturates at 3, the value DrawMenu treats as fully open.
            this.frame_++;
            if (this.frame_ > 3)
            {
                this.frame_ = 3;
            }
            // Every form is redrawn before input is read, so each call produces a frame even when
            // it returns early.
            this.formMan_.DrawAllForms();
            int i2 = this.select_;
            if (canvas_.CheckKeyRepeat(131072))
            {
                // Adding Length - 1 before the modulo steps upward without going negative. For
                // example, row 0 of 5 goes to row 4. menus_ must not be empty, because a modulo by
                // zero throws.
                this.select_ = (this.select_ + this.menus_.Length - 1) % this.menus_.Length;
                return null;
            }
            if (canvas_.CheckKeyRepeat(524288))
            {
                this.select_ = (this.select_ + 1) % this.menus_.Length;
                return null;
            }
            // Key 1048576 confirms for every type_. For the listed types, key 262144 also
            // confirms.
            if (canvas_.CheckKeyPulse(1048576) || ((this.type_ == 3 || this.type_ == 4 || this.type_ == 5 || this.type_ == 10 || this.type_ == 9 || this.type_ == 7 || this.type_ == 8 || this.type_ == 6) && this.canvas_.CheckKeyPulse(262144)))
            {
                // frame_ is forced to 3 and the forms are redrawn, so the fully opened window
                // shows at the moment of selection.
                this.frame_ = 3;
                this.formMan_.DrawAllForms();
                return this.menus_[this.select_];
            }
            // Soft label 2 cancels for every type_. Key 65536 also cancels for the same listed
            // types.
            if (this.apdat_.IsPushSoftLabel(2) || ((this.type_ == 3 || this.type_ == 4 || this.type_ == 5 || this.type_ == 10 || this.type_ == 9 || this.type_ == 7 || this.type_ == 8 || this.type_ == 6) && this.canvas_.CheckKeyPulse(65536)))
            {
                this.result_ = backResult;
                this.formMan_.Pop();
            }
            return null;
        }
        /// <summary>
        /// The field is 6 px per digit plus 2, so fig 4 gives 26. When active outside input mode,
        /// the whole field gets a background. In input mode only one 6×12 cell is lit, counted from
        /// the right by inputFig_. For example, inputFig_ 0 starts at right - 7.
        /// </summary>
        public void DrawInputValue(Graphics g, int right, int top, int value, bool inputMode, bool active, int color, int fig)
        {
            g.SetColor(Graphics.GetColorOfRGB(200, 200, 255));
            int width = 6 * fig + 2;
            if (active)
            {
                if (!inputMode)
                {
                    g.FillRect((float)(right - width - 1), (float)top - 1, (float)width + 2, 14);
                }
                else
                {
                    g.SetColor(Graphics.GetColorOfRGB(205, 235, 111));
                    g.FillRect(right - 6 - inputFig_ * 6 - 1, top, 6, 12);
                }
            }
            g.SetColor(color);
            g.DrawString(JString.ValueOf(value), right, top, 4);
        }
        /// <summary>
        /// Type 20 counts as a menu here but is absent from FrameMenu's extra confirm and cancel
        /// key lists.
        /// </summary>
        public bool IsMenu()
        {
            return this.type_ == 3 || this.type_ == 4 || this.type_ == 5 || this.type_ == 10
                || this.type_ == 20 || this.type_ == 9 || this.type_ == 6 || this.type_ == 7 || this.type_ == 8;
        }
        public bool IsSkipWindow()
        {
            return type_ == TYPE_CLERK_MANAGER;
        }
        /// <summary>
        /// Zero stars draws nothing. Up to 5 stars are drawn individually, haba px apart, from the
        /// rightmost back. More than 5 draws a single star followed by the count 12 px to the
        /// right. A negative count also draws nothing, because the loop never runs.
        /// </summary>
        public void Draw_star(Graphics g, int dx, int dy, int star_num, int haba)
        {
            if (star_num == 0)
                return;
            if (star_num <= 5)
            {
                for (int i = star_num - 1; i >= 0; i--)
                {
                    this.apdat_.DrawSeb(g, dx + haba * i, dy, this.apdat_.resCom_.seb[37], this.apdat_.resCom_.img[45], 0);
                }
            }
            else
            {
                this.apdat_.DrawSeb(g, dx, dy, this.apdat_.resCom_.seb[37], this.apdat_.resCom_.img[45], 0);
                g.SetColor(SubForm.SC_WINDOW_BLACK);
                this.apdat_.DrawNumImage(g, 9, (long)star_num, dx + 12, dy + 2, 0, 1);
            }
        }
        /// <summary>
        /// max counts the conquest entries with a non-zero first value, but the loops then draw
        /// entries 0..max-1, so drawing assumes the non-zero entries come first. Spacing tightens
        /// as the count grows: 13 px up to 2, then 12, 11, 10, and 9 px for 6 or more.
        /// </summary>
        public void Draw_treasure(Graphics g, int dx, int dy, data.FoodSeach fs)
        {
            int max = 0;
            for (int i = 0; i < fs.conquest.Length; i++)
            {
                if (fs.conquest[i][0] != 0)
                    max++;
            }
            if (max == 0)
                return;
            int peni = 13;
            if (max <= 2)
            {
                peni = 13;
            }
            else if (max <= 3)
            {
                peni = 12;
            }
            else if (max <= 4)
            {
                peni = 11;
            }
            else if (max <= 5)
            {
                peni = 10;
            }
            else
            {
                peni = 9;
            }
            // All state-2 icons are drawn before any state-1 icon, so state-1 icons end up on top
            // where neighbours overlap.
            for (int i = max - 1; i >= 0; i--)
            {
                if (fs.conquest[i][0] == 2)
                    this.apdat_.DrawSeb(g, dx + peni * i, dy, this.apdat_.resCom_.seb[41], this.apdat_.resCom_.img[51], 1);
            }

            for (int i = max - 1; i >= 0; i--)
            {
                if (fs.conquest[i][0] == 1)
                    this.apdat_.DrawSeb(g, dx + peni * i, dy, this.apdat_.resCom_.seb[41], this.apdat_.resCom_.img[51], 0);
            }
        }
        /// <summary>
        /// Draws the default, non-green variant.
        /// </summary>
        public static void Draw_heart(Graphics g, int x, int y, int heart_param)
        {
            Draw_heart(g, x, y, heart_param, false);
        }
        /// <summary>
        /// After ClampMax(heart_param, 6), each slot 10 px apart consumes 2 points as a full heart.
        /// An odd last point draws a half heart from two image strips. For example, 5 gives full,
        /// full, half. green shifts the source x by 9, and zero or a negative value draws nothing.
        /// </summary>
        public static void Draw_heart(Graphics g, int x, int y, int heart_param, bool green)
        {
            AppData appData = main.AppData.GetInstance();
            int heart = AppData.ClampMax(heart_param, 6);
            int add_x = 0;
            if (green)
                add_x += 9;
            for (int i = 0; i < 5; i++)
            {
                if (heart <= 0)
                    break;
                if (heart >= 2)
                {
                    g.DrawImage(appData.resCom_.img[67], x + i * 10, y, add_x, 0, 9, 8);
                    heart -= 2;
                }
                else if (heart == 1)
                {
                    g.DrawImage(appData.resCom_.img[67], x + i * 10, y, add_x, 0, 4, 8);
                    g.DrawImage(appData.resCom_.img[67], x + i * 10 + 4, y, 22, 0, 5, 8);
                    break;
                }
            }
        }
    }
}
