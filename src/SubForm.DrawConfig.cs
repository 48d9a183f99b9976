/*
 * Draws the in-game settings window in three layouts (Japanese, English, and other languages),
 * draws centered bottom-of-window prompt buttons, and raises a pair of events when a customer
 * generation's popularity at the current store first reaches fifty. Each settings method lays out
 * one row per option and reads the stored value with GetTouchValue. It highlights the chosen
 * choice and registers touch areas whose values carry either the row index or a Tv-encoded
 * option/value pair, then draws help text for the row held in select_ below the box. The static
 * font helpers share one saved size, so SetFontSize must run before ResetFontSize. The generation
 * check keeps one persistent bit per generation, so each generation fires only once.
 */
namespace form {
    using data;
    using kairo.unity.ui;
    using kairo.unity.surface;
    using kairo.unity.util;
    using kairo.common.cfg;
    using main;

    public partial class SubForm : MyFormBase {

        /// <summary>
        /// Scans the six generations in order and stops at the first one whose bit is still clear
        /// and whose two popularity scores add up to 50 or more. It sets that bit and fires events
        /// 188 and 189 with a pushed SubForm(87) between them; older picks which event comes first.
        /// For example, scores 30 and 20 give 50 and fire, while 30 and 19 give 49 and do not.
        /// Because of the break, at most one generation fires per call, and any other generation
        /// that also passed is handled on a later call.
        /// </summary>
        public void ChGenePopularOver50(bool older) {
            int nowStoreIndex = apdat_.GetNowStoreIndex();
            // Store.SetPopularEvaFromSubForm is called with the current store index before the
            // loop reads Store.generation_eva, so the comparison below uses the scores as they
            // stand after that call.
            Store.SetPopularEvaFromSubForm(nowStoreIndex);
            for(int i = 0; i < 6; i++) {
                // Bit 1 << i (1, 2, 4 … 32 for i = 0..5) marks generation i as already announced.
                // The flag word has no per-store index, so once a generation has fired at any
                // store it is skipped at every store afterwards.
                if(BitUtil.Check(p_data.flg_storePopularOver50, 1 << i))
                    continue;
                if(Store.generation_eva[i][0] + Store.generation_eva[i][1] >= 50) {
                    // The bit is set before the events and the form, so a later call skips this
                    // generation whatever those steps do.
                    p_data.flg_storePopularOver50 = BitUtil.On(p_data.flg_storePopularOver50, 1 << i);
                    if(older) {
                        // The event argument is the one-based store number and the generation name
                        // joined by a tab, so store index 2 gives "3", a tab, then the name. Event
                        // 188 receives the raw Generation.NAME entry, while event 189 receives it
                        // passed through LT.
                        apdat_.ExecEvent(188, (nowStoreIndex + 1) + "\t" + Generation.NAME[i]);
                        {
                            // SubForm(87) is pushed with nowStore_index set to the current store.
                            // In this branch it sits after event 188 and before event 189.
                            SubForm form = new SubForm(87);
                            form.nowStore_index = apdat_.GetNowStoreIndex(); // 現在の店index
                            apdat_.Push(form);
                        }
                        apdat_.ExecEvent(189, (nowStoreIndex + 1) + "\t" + LT(Generation.NAME[i]));
                    } else {
                        // This branch runs the same three steps in reverse order: event 189, then
                        // the pushed form, then event 188.
                        apdat_.ExecEvent(189, (nowStoreIndex + 1) + "\t" + LT(Generation.NAME[i]));
                        {
                            SubForm form = new SubForm(87);
                            form.nowStore_index = apdat_.GetNowStoreIndex(); // 現在の店index
                            apdat_.Push(form);
                        }
                        apdat_.ExecEvent(188, (nowStoreIndex + 1) + "\t" + Generation.NAME[i]);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Lays out the Japanese settings window with one 24-pixel row per CONFIG_NAMES entry: the
        /// name column starts at dx, and the choices sit between dx2 and right. Volume rows
        /// (CONFIG_BGM, CONFIG_SE) get a number plus left, right and drag touch areas. Every other
        /// row gets one cell per choice name, and the help text for select_ goes at the box footer.
        /// </summary>
        private void DrawConfig_jp(Graphics g)
        {
            int[] retBoxLTRB = DrawWindow(g, 210, 210, "設定", 4, 4, 39, 80, WNDFLAG_BOX);
            // The name column starts 10 pixels inside the box. The choice area starts 65 pixels
            // further right and ends 15 pixels before the box's right edge, and every choice cell
            // and volume area below is placed between dx2 and right.
            int dx = retBoxLTRB[WNDRET_BOX_LEFT] + 10;
            int dy = retBoxLTRB[WNDRET_BOX_TOP] + 10;
            int dx2 = dx + 65;
            int right = retBoxLTRB[WNDRET_BOX_RIGHT] - 15;
            for (int i = 0; i < CONFIG_NAMES.Length; i++)
            {
                // The highlight behind a row name is 54 pixels wide for volume rows, 48 for
                // orientation and report, and 36 otherwise.
                int selectWidth = 36;
                if (i == CONFIG_BGM || i == CONFIG_SE)
                {
                    selectWidth = 54;
                }
                else if (i == CONFIG_ORIENTATION)
                {
                    selectWidth = 48;
                }
                else if (i == CONFIG_REPORT)
                {
                    selectWidth = 48;
                }

                if (select_ == i)
                {
                    g.SetColor(159, 189, 255);
                    // Only when Jp() is true is the per-row width used; otherwise the bar is
                    // always 56 pixels wide.
                    if (Jp())
                    {
                        g.FillRect(dx - 1, dy - 1, selectWidth + 2, 14);
                    }
                    else
                    {
                        g.FillRect(dx - 1, dy - 1, 56, 14);
                    }
                }
                int _touch_dx = dx + 30;
                // The row-select area runs from x = -120 to _touch_dx, reaching 120 pixels left of
                // the drawing origin. Its value is the row index OR'ed into 131072, so a tap
                // anywhere on the label reports this row.
                surface.GameView.AddTouch(g, 6, -120, dy - 6, 120 + _touch_dx, 24, 131072 | i);
                g.SetColor(30, 30, 30);
                g.DrawString(CONFIG_NAMES[i], dx, dy);
                // n is the stored value for this option. For options marked in
                // CONFIG_VALUE_REVERSE it is flipped with (n + 1) % 2, so 0 becomes 1 and 1
                // becomes 0, which lets the first displayed choice match a stored 1.
                int n = GetTouchValue(CONFIG_VALUES[i]);
                if (CONFIG_VALUE_REVERSE[i])
                {
                    n = (n + 1) % 2;
                }
                if (i == CONFIG_BGM || i == CONFIG_SE)
                {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    g.DrawString(n, dx2 - 12, dy, 4);
                    // A volume row draws its current value and registers three areas. The first
                    // runs from _touch_dx to dx2 + 20 and the second starts at right - 20; both
                    // carry the row tag but different ExtendValues. The third is a drag strip from
                    // dx2 + 25, right - dx2 - 50 wide, that reports the option's own value; with
                    // dx2 = 100 and right = 200 it spans 125 to 175.
                    surface.GameView.AddTouch(g, 21, _touch_dx, dy - 6, dx2 + 20 - _touch_dx, 24, 131072 | i, TouchOption.Create().ExtendValues(65552));
                    surface.GameView.AddTouch(g, 20, right - 20, dy - 6, 240, 24, 131072 | i, TouchOption.Create().ExtendValues(65554));
                    surface.GameView.AddTouch(g, 19, dx2 + 25, dy - 6, right - dx2 - 50, 24, CONFIG_VALUES[i], TouchOption.Drag(g.GetOriginX() + dx2 + 25, g.GetOriginY(), right - dx2 - 50, 0, 6, 0).Flag(4).ExtendValues(131072 | i));
                }
                else
                {
                    for (int j = 0; j < CONFIG_VALUE_NAMES[i].Length; j++)
                    {
                        // Each choice takes cell j of the span between dx2 and right. Index 0 of
                        // the result is used as the cell's left edge and index 1 as its right
                        // edge, and the label and highlight are centered between them.
                        int[] sm_position = apdat_.GetEvenlyDivisionArea(dx2, right, 2, j, 2);
                        bool flgSelect = false;
                        // Orientation is stored as -1 for the first choice and as some other value
                        // for the second, so this row tests n == -1 instead of n == j. Any stored
                        // value other than -1 lights the second choice.
                        if (i == CONFIG_ORIENTATION)
                        {
                            if (j == 0 && n == -1)
                            {
                                flgSelect = true;
                            }
                            if (j == 1 && n != -1)
                            {
                                flgSelect = true;
                            }
                        }
                        else
                        {
                            if (n == j)
                            {
                                flgSelect = true;
                            }
                        }

                        if (flgSelect)
                        {
                            g.SetColor(159, 189, 255);
                            // The 54-pixel highlight is centered on the cell. For a cell from 100
                            // to 160 the center is 130, and the bar spans 103 to 157.
                            g.FillRect(sm_position[0] + (sm_position[1] - sm_position[0]) / 2 - 26 - 1, dy - 1, 54, 14);
                        }
                        g.SetColor(30, 30, 30);

                        // While sysSave_.ints[9] is 0, the first speed choice is drawn grey.
                        // Through the continue below it also gets no touch area, so it cannot be
                        // tapped.
                        if (i == CONFIG_SPEED && j == 0 && apdat_.sysSave_.ints[9] == 0)
                        {
                            g.SetColor(128, 128, 128);
                        }
                        // With Config.ADMOB_ENABLE set, the first orientation choice is also drawn
                        // grey. Unlike the speed case, it still receives a touch area.
                        if (Config.ADMOB_ENABLE && i == CONFIG_ORIENTATION && j == 0)
                        {
                            g.SetColor(128, 128, 128);
                        }
                        g.DrawString(CONFIG_VALUE_NAMES[i][j], sm_position[0] + (sm_position[1] - sm_position[0]) / 2, dy, 2);

                        if (i == CONFIG_SPEED && j == 0 && apdat_.sysSave_.ints[9] == 0)
                        {
                            continue;
                        }

                        // val2 is the value a tap on this choice stores. For orientation it is -1
                        // for the first choice, or app_.GetOrientation() at draw time for the
                        // second. Otherwise it is j, flipped for reversed options so that tapping
                        // a displayed choice writes the stored value that made it highlighted.
                        int val2;
                        if (i == CONFIG_ORIENTATION)
                        {
                            if (j == 0)
                            {
                                val2 = -1;
                            }
                            else
                            {
                                val2 = app_.GetOrientation();
                            }
                        }
                        else
                        {
                            val2 = j;
                            if (CONFIG_VALUE_REVERSE[i])
                            {
                                val2 = (val2 + 1) % 2;
                            }
                        }

                        // The first choice's area stretches left to _touch_dx, so taps between the
                        // name and the cell count. The second's area starts 2 pixels left of its
                        // cell and is 240 wide. Both encode option and value through Tv and carry
                        // the row tag as an extra value.
                        if (j == 0)
                        {
                            surface.GameView.AddTouch(g, 6, _touch_dx, dy - 6, sm_position[1] + 2 - _touch_dx, 24, Tv(CONFIG_VALUES[i], val2), TouchOption.Create().ExtendValues(131072 | i));
                        }
                        else
                        {
                            surface.GameView.AddTouch(g, 6, sm_position[0] - 2, dy - 6, 240, 24, Tv(CONFIG_VALUES[i], val2), TouchOption.Create().ExtendValues(131072 | i));
                        }
                    }
                }
                // Rows in this layout are 24 pixels apart, and each touch area is 24 tall starting
                // 6 above the text, so neighbouring rows' areas meet without overlapping.
                dy += 24;
            }
            dy = GetBoxFooterY(retBoxLTRB[WNDRET_BOX_BOTTOM]);
            if (select_ == CONFIG_REPORT)
            {
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                g.DrawString(LT("ONにすると夜中に収支報告の"), retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                g.DrawString(LT("表示がされます"), retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
            }
            else if (select_ == CONFIG_QUALITY)
            {
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                g.DrawString("速度優先にすると一部の演出や", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                g.DrawString("表示が削除されます", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
            }
            else if (select_ == CONFIG_SPEED)
            {
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                g.DrawString("ゲームの動作速度を変更します", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                g.SetColor(Graphics.GetColorOfRGB(200, 0, 0));
                // The second speed line is drawn in red and without the anchor argument that the
                // other help lines pass.
                g.DrawString("ｹﾞｰﾑをｸﾘｱすると変更できます", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18);
            }
            else if (select_ == CONFIG_BGM || select_ == CONFIG_SE)
            {
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                g.DrawString("ゲーム中のボリュームを", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                g.DrawString("設定します", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
            }
            else if (select_ == CONFIG_ORIENTATION)
            {
                // When Config.ADMOB_ENABLE is set, the orientation help becomes a red notice,
                // which goes with the greyed first orientation choice above.
                if (Config.ADMOB_ENABLE)
                {
                    g.SetColor(Graphics.GetColorOfRGB(200, 0, 0));
                    g.DrawString("横画面モードは", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                    g.DrawString("正式版でご利用頂けます!!", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
                }
                else
                {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    g.DrawString("本体の向きに合わせて", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                    g.DrawString("画面を回転するか設定します", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
                }
            }
        }

        /// <summary>
        /// Follows the DrawConfig_jp layout but with the CONFIG_EN_* lists, 22-pixel rows and a box
        /// 10 pixels taller at 220. It has an extra currency row that shares the wider
        /// 48-pixel highlight with orientation, and here the report row keeps the default
        /// width.
        /// </summary>
        private void DrawConfig_en(Graphics g)
        {
            int[] retBoxLTRB = DrawWindow(g, 210, 220, LT("設定"), 4, 4, 39, 80, WNDFLAG_BOX);
            int dx = retBoxLTRB[WNDRET_BOX_LEFT] + 10;
            // Rows start one pixel higher than in the Japanese layout, and everything below uses
            // 22 instead of 24 for row height and spacing.
            int dy = retBoxLTRB[WNDRET_BOX_TOP] + 10 - 1;
            int dx2 = dx + 65;
            int right = retBoxLTRB[WNDRET_BOX_RIGHT] - 15;
            for (int i = 0; i < CONFIG_EN_NAMES.Length; i++)
            {
                int selectWidth = 36;
                if (i == CONFIG_EN_BGM || i == CONFIG_EN_SE)
                {
                    selectWidth = 54;
                }
                else if (i == CONFIG_EN_CURRENCY || i == CONFIG_EN_ORIENTATION)
                {
                    selectWidth = 48;
                }

                if (select_ == i)
                {
                    g.SetColor(159, 189, 255);
                    if (Jp())
                    {
                        g.FillRect(dx - 1, dy - 1, selectWidth + 2, 14);
                    }
                    else
                    {
                        g.FillRect(dx - 1, dy - 1, 56, 14);
                    }
                }
                int _touch_dx = dx + 30;
                // Each touch area here is 22 tall starting 6 above the text, so with 22-pixel
                // spacing each row's areas end exactly where the next row's begin.
                surface.GameView.AddTouch(g, 6, -120, dy - 6, 120 + _touch_dx, 22, 131072 | i);
                g.SetColor(30, 30, 30);
                g.DrawString(CONFIG_EN_NAMES[i], dx, dy);
                // The reverse flip uses CONFIG_EN_VALUE_REVERSE, since row indices in this layout
                // follow the CONFIG_EN_* order.
                int n = GetTouchValue(CONFIG_EN_VALUES[i]);
                if (CONFIG_EN_VALUE_REVERSE[i])
                {
                    n = (n + 1) % 2;
                }
                // Volume rows use the same three-area scheme as the Japanese layout, with
                // 22-pixel-tall areas.
                if (i == CONFIG_EN_BGM || i == CONFIG_EN_SE)
                {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    g.DrawString(n, dx2 - 12, dy, 4);
                    surface.GameView.AddTouch(g, 21, _touch_dx, dy - 6, dx2 + 20 - _touch_dx, 22, 131072 | i, TouchOption.Create().ExtendValues(65552));
                    surface.GameView.AddTouch(g, 20, right - 20, dy - 6, 240, 22, 131072 | i, TouchOption.Create().ExtendValues(65554));
                    surface.GameView.AddTouch(g, 19, dx2 + 25, dy - 6, right - dx2 - 50, 22, CONFIG_VALUES[i], TouchOption.Drag(g.GetOriginX() + dx2 + 25, g.GetOriginY(), right - dx2 - 50, 0, 6, 0).Flag(4).ExtendValues(131072 | i));
                }
                else
                {
                    for (int j = 0; j < CONFIG_EN_VALUE_NAMES[i].Length; j++)
                    {
                        int[] sm_position = apdat_.GetEvenlyDivisionArea(dx2, right, 2, j, 2);
                        bool flgSelect = false;
                        // Orientation uses the same -1 versus anything-else test as the Japanese
                        // layout, now keyed on CONFIG_EN_ORIENTATION.
                        if (i == CONFIG_EN_ORIENTATION)
                        {
                            if (j == 0 && n == -1)
                            {
                                flgSelect = true;
                            }
                            if (j == 1 && n != -1)
                            {
                                flgSelect = true;
                            }
                        }
                        else
                        {
                            if (n == j)
                            {
                                flgSelect = true;
                            }
                        }

                        if (flgSelect)
                        {
                            g.SetColor(159, 189, 255);
                            g.FillRect(sm_position[0] + (sm_position[1] - sm_position[0]) / 2 - 26 - 1, dy - 1, 54, 14);
                        }
                        g.SetColor(30, 30, 30);

                        // The first speed choice is greyed and skipped for touch while
                        // sysSave_.ints[9] is 0, as in the Japanese layout.
                        if (i == CONFIG_EN_SPEED && j == 0 && apdat_.sysSave_.ints[9] == 0)
                        {
                            g.SetColor(128, 128, 128);
                        }
                        if (Config.ADMOB_ENABLE && i == CONFIG_EN_ORIENTATION && j == 0)
                        {
                            g.SetColor(128, 128, 128);
                        }
                        g.DrawString(CONFIG_EN_VALUE_NAMES[i][j], sm_position[0] + (sm_position[1] - sm_position[0]) / 2, dy, 2);

                        if (i == CONFIG_EN_SPEED && j == 0 && apdat_.sysSave_.ints[9] == 0)
                        {
                            continue;
                        }

                        // val2 follows the same rules as the Japanese layout but reads
                        // CONFIG_EN_VALUE_REVERSE for the flip.
                        int val2;
                        if (i == CONFIG_EN_ORIENTATION)
                        {
                            if (j == 0)
                            {
                                val2 = -1;
                            }
                            else
                            {
                                val2 = app_.GetOrientation();
                            }
                        }
                        else
                        {
                            val2 = j;
                            if (CONFIG_EN_VALUE_REVERSE[i])
                            {
                                val2 = (val2 + 1) % 2;
                            }
                        }

                        // The touch extents match the Japanese layout apart from the 22-pixel
                        // height, and Tv encodes CONFIG_EN_VALUES[i] with val2.
                        if (j == 0)
                        {
                            surface.GameView.AddTouch(g, 6, _touch_dx, dy - 6, sm_position[1] + 2 - _touch_dx, 22, Tv(CONFIG_EN_VALUES[i], val2), TouchOption.Create().ExtendValues(131072 | i));
                        }
                        else
                        {
                            surface.GameView.AddTouch(g, 6, sm_position[0] - 2, dy - 6, 240, 22, Tv(CONFIG_EN_VALUES[i], val2), TouchOption.Create().ExtendValues(131072 | i));
                        }
                    }
                }
                // Rows advance by 22, which keeps the extra currency row inside the 220-high box.
                dy += 22;
            }
            // Help text goes at the footer in the same two-line form, with an added branch for the
            // currency row.
            dy = GetBoxFooterY(retBoxLTRB[WNDRET_BOX_BOTTOM]);
            if (select_ == CONFIG_REPORT)
            {
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                g.DrawString(LT("ONにすると夜中に収支報告の"), retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                g.DrawString(LT("表示がされます"), retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
            }
            else if (select_ == CONFIG_EN_QUALITY)
            {
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                g.DrawString("速度優先にすると一部の演出や", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                g.DrawString("表示が削除されます", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
            }
            else if (select_ == CONFIG_EN_SPEED)
            {
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                g.DrawString("ゲームの動作速度を変更します", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                g.SetColor(Graphics.GetColorOfRGB(200, 0, 0));
                g.DrawString("ｹﾞｰﾑをｸﾘｱすると変更できます", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18);
            }
            else if (select_ == CONFIG_EN_BGM || select_ == CONFIG_EN_SE)
            {
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                g.DrawString("ゲーム中のボリュームを", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                g.DrawString("設定します", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
            }
            else if (select_ == CONFIG_EN_CURRENCY)
            {
                    // The currency row has help text only in this layout and in DrawConfig_lang,
                    // drawn in the normal dark colour.
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    g.DrawString("お金の表記を変更できます", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                    g.DrawString("\\100 = $1というレートです", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
            }
            else if (select_ == CONFIG_EN_ORIENTATION)
            {
                // The orientation notice here is the English text, while the ordinary orientation
                // help below is the same string as in the Japanese layout.
                if (Config.ADMOB_ENABLE)
                {
                    g.SetColor(Graphics.GetColorOfRGB(200, 0, 0));
                    g.DrawString("Landscape mode available", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                    g.DrawString("in the Full Version!", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
                }
                else
                {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    g.DrawString("本体の向きに合わせて", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                    g.DrawString("画面を回転するか設定します", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
                }
            }
        }

        /// <summary>
        /// Layout for languages other than Japanese and English. It uses the CONFIG_EN_* lists but
        /// leaves out the currency row, so the box is 198 high, 22 less than the English one.
        /// Option names are drawn with font 11 pushed when Zh_CN() is true.
        /// </summary>
        private void DrawConfig_lang(Graphics g)
        {
            int[] retBoxLTRB = DrawWindow(g, 210, 198, LT("設定"), 4, 4, 39, 80, WNDFLAG_BOX);
            int dx = retBoxLTRB[WNDRET_BOX_LEFT] + 10;
            int dy = retBoxLTRB[WNDRET_BOX_TOP] + 10 - 1;
            int dx2 = dx + 65;
            int right = retBoxLTRB[WNDRET_BOX_RIGHT] - 15;
            for (int i = 0; i < CONFIG_EN_NAMES.Length; i++)
            {
                            // The currency row draws nothing and registers no touch. Subtracting
                            // 22 here cancels the += 22 at the end of the loop, so the next row
                            // moves up into its place: if currency is row 4, row 5 draws where row
                            // 4 would have been.
                            if (i == CONFIG_EN_CURRENCY){
                                dy -= 22;
                            } else {
                int selectWidth = 36;
                if (i == CONFIG_EN_BGM || i == CONFIG_EN_SE)
                {
                    selectWidth = 54;
                }
                else if (i == CONFIG_EN_ORIENTATION)
                {
                    // With currency gone, only orientation gets the 48-pixel highlight
                    // width here.
                    selectWidth = 48;
                }

                if (select_ == i)
                {
                    g.SetColor(159, 189, 255);
                    if (Jp())
                    {
                        g.FillRect(dx - 1, dy - 1, selectWidth + 2, 14);
                    }
                    else
                    {
                        g.FillRect(dx - 1, dy - 1, 56, 14);
                    }
                }
                int _touch_dx = dx + 30;
                surface.GameView.AddTouch(g, 6, -120, dy - 6, 120 + _touch_dx, 22, 131072 | i);
                g.SetColor(30, 30, 30);
                // For Zh_CN(), only the option name is drawn under the pushed font. The pop
                // straight after restores the previous font for the values, labels and help text.
                if (Zh_CN())
                {
                    g.PushFont(11);
                }
                g.DrawString(CONFIG_EN_NAMES[i], dx, dy);
                if (Zh_CN())
                {
                    g.PopFont();
                }
                // Rows after the skipped currency row keep their own index i, so their touch tags
                // and CONFIG_EN_VALUES lookups are unchanged even though they sit one row higher.
                int n = GetTouchValue(CONFIG_EN_VALUES[i]);
                if (CONFIG_EN_VALUE_REVERSE[i])
                {
                    n = (n + 1) % 2;
                }
                if (i == CONFIG_EN_BGM || i == CONFIG_EN_SE)
                {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    g.DrawString(n, dx2 - 12, dy, 4);
                    surface.GameView.AddTouch(g, 21, _touch_dx, dy - 6, dx2 + 20 - _touch_dx, 22, 131072 | i, TouchOption.Create().ExtendValues(65552));
                    surface.GameView.AddTouch(g, 20, right - 20, dy - 6, 240, 22, 131072 | i, TouchOption.Create().ExtendValues(65554));
                    surface.GameView.AddTouch(g, 19, dx2 + 25, dy - 6, right - dx2 - 50, 22, CONFIG_VALUES[i], TouchOption.Drag(g.GetOriginX() + dx2 + 25, g.GetOriginY(), right - dx2 - 50, 0, 6, 0).Flag(4).ExtendValues(131072 | i));
                }
                else
                {
                    // The choice cells, highlight, greying and touch areas follow the English
                    // layout row for row.
                    for (int j = 0; j < CONFIG_EN_VALUE_NAMES[i].Length; j++)
                    {
                        int[] sm_position = apdat_.GetEvenlyDivisionArea(dx2, right, 2, j, 2);
                        bool flgSelect = false;
                        if (i == CONFIG_EN_ORIENTATION)
                        {
                            if (j == 0 && n == -1)
                            {
                                flgSelect = true;
                            }
                            if (j == 1 && n != -1)
                            {
                                flgSelect = true;
                            }
                        }
                        else
                        {
                            if (n == j)
                            {
                                flgSelect = true;
                            }
                        }

                        if (flgSelect)
                        {
                            g.SetColor(159, 189, 255);
                            g.FillRect(sm_position[0] + (sm_position[1] - sm_position[0]) / 2 - 26 - 1, dy - 1, 54, 14);
                        }
                        g.SetColor(30, 30, 30);

                        if (i == CONFIG_EN_SPEED && j == 0 && apdat_.sysSave_.ints[9] == 0)
                        {
                            g.SetColor(128, 128, 128);
                        }
                        if (Config.ADMOB_ENABLE && i == CONFIG_EN_ORIENTATION && j == 0)
                        {
                            g.SetColor(128, 128, 128);
                        }
                        g.DrawString(CONFIG_EN_VALUE_NAMES[i][j], sm_position[0] + (sm_position[1] - sm_position[0]) / 2, dy, 2);

                        if (i == CONFIG_EN_SPEED && j == 0 && apdat_.sysSave_.ints[9] == 0)
                        {
                            continue;
                        }

                        // val2 is built as in the English layout: -1 or the current orientation
                        // for the orientation row, otherwise j flipped by CONFIG_EN_VALUE_REVERSE.
                        int val2;
                        if (i == CONFIG_EN_ORIENTATION)
                        {
                            if (j == 0)
                            {
                                val2 = -1;
                            }
                            else
                            {
                                val2 = app_.GetOrientation();
                            }
                        }
                        else
                        {
                            val2 = j;
                            if (CONFIG_EN_VALUE_REVERSE[i])
                            {
                                val2 = (val2 + 1) % 2;
                            }
                        }

                        if (j == 0)
                        {
                            surface.GameView.AddTouch(g, 6, _touch_dx, dy - 6, sm_position[1] + 2 - _touch_dx, 22, Tv(CONFIG_EN_VALUES[i], val2), TouchOption.Create().ExtendValues(131072 | i));
                        }
                        else
                        {
                            surface.GameView.AddTouch(g, 6, sm_position[0] - 2, dy - 6, 240, 22, Tv(CONFIG_EN_VALUES[i], val2), TouchOption.Create().ExtendValues(131072 | i));
                        }
                    }
                }
                            }
                // Together with the -22 for currency, this leaves one fewer row of height than the
                // English layout.
                dy += 22;
            }
            // The help text branches match DrawConfig_en, including the currency branch, which is
            // reached only if select_ holds the currency index, since no touch area in this layout
            // reports it.
            dy = GetBoxFooterY(retBoxLTRB[WNDRET_BOX_BOTTOM]);
            if (select_ == CONFIG_REPORT)
            {
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                g.DrawString(LT("ONにすると夜中に収支報告の"), retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                g.DrawString(LT("表示がされます"), retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
            }
            else if (select_ == CONFIG_EN_QUALITY)
            {
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                g.DrawString("速度優先にすると一部の演出や", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                g.DrawString("表示が削除されます", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
            }
            else if (select_ == CONFIG_EN_SPEED)
            {
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                g.DrawString("ゲームの動作速度を変更します", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                g.SetColor(Graphics.GetColorOfRGB(200, 0, 0));
                g.DrawString("ｹﾞｰﾑをｸﾘｱすると変更できます", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18);
            }
            else if (select_ == CONFIG_EN_BGM || select_ == CONFIG_EN_SE)
            {
                g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                g.DrawString("ゲーム中のボリュームを", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                g.DrawString("設定します", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
            }
            else if (select_ == CONFIG_EN_CURRENCY)
            {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    g.DrawString("お金の表記を変更できます", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                    g.DrawString("\\100 = $1というレートです", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
            }
            else if (select_ == CONFIG_EN_ORIENTATION)
            {
                // With Config.ADMOB_ENABLE set, this layout shows the same English notice as
                // DrawConfig_en.
                if (Config.ADMOB_ENABLE)
                {
                    g.SetColor(Graphics.GetColorOfRGB(200, 0, 0));
                    g.DrawString("Landscape mode available", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                    g.DrawString("in the Full Version!", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
                }
                else
                {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    g.DrawString("本体の向きに合わせて", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy, 17);
                    g.DrawString("画面を回転するか設定します", retBoxLTRB[WNDRET_BOX_LEFT] + 15, dy + 18, 17);
                }
            }
        }

        /// <summary>
        /// Saves the current font size into the static fontSize and applies size, but only when the
        /// language is English; otherwise it changes nothing. Calls must pair with ResetFontSize,
        /// because a second SetFontSize before the reset overwrites the saved size and the first
        /// one can no longer be restored.
        /// </summary>
        public static void SetFontSize(Graphics g, int size)
        {
            if (!En())
                return;
            Font font = g.GetFont(null);
            fontSize = font.GetSize();
            font.SetSize(size, true);
            g.SetFont(font);
        }
        /// <summary>
        /// Restores the size saved by SetFontSize, again only for English. If SetFontSize has not
        /// run, fontSize holds whatever value was last stored in it.
        /// </summary>
        public static void ResetFontSize(Graphics g)
        {
            if (!En())
                return;
            Font font = g.GetFont(null);
            font.SetSize(fontSize, true);
            g.SetFont(font);
        }

        /// <summary>
        /// Shared language test that SetFontSize and ResetFontSize use to decide whether to change
        /// the font at all.
        /// </summary>
        internal static bool En()
        {
            return (Language.English());
        }
        /// <summary>
        /// Draws the prompt centered at x = 120 with both the highlight and the cursor, and
        /// therefore with its touch area.
        /// </summary>
        public static void Draw_btmMsg(Graphics g, string str, int dy)
        {
            Draw_btmMsg(g, str, dy, true, true);
        }

        /// <summary>
        /// Draws a one-line prompt centered on x = 120: a highlight 16 wider than the text and 16
        /// tall, the text 2 pixels below dy, and cursor sprite seb[31] 4 pixels left of the
        /// highlight at dy + 9. An 80-pixel string gives a 96-wide box from 72 to 168, with the
        /// cursor at 68. A touch area, grown by the DLGSEL_TRECT[0] offsets and reporting 20, is
        /// added only when flgSelect is true.
        /// </summary>
        public static void Draw_btmMsg(Graphics g, string str, int dy, bool flgSelect, bool flgCursor)
        {
            // The width is measured with whatever font is current on g, so any font change must
            // happen before this call for the box to fit the text.
            int width = g.GetFont(null).StringWidth(str);

            AppData app_data = AppData.GetInstance();
            if (flgSelect)
            {
                g.SetColor(SC_WINDOW_SELECT);
                g.FillRect(120 - (width + 16) / 2, dy, width + 16, 16);
                surface.GameView.AddTouch(g, 4, 120 - (width + 16) / 2 + DLGSEL_TRECT[0][0], dy + DLGSEL_TRECT[0][1], (width + 16) + DLGSEL_TRECT[0][2], 16 + DLGSEL_TRECT[0][3], 20);
            }

            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString(str, 120, dy + 2, 2);

            if (flgCursor)
            {
                app_data.resCom_.seb[31].Draw(g, 120 - (width + 16) / 2 - 4, dy + 9, app_data.resCom_.img, -1);
            }
        }
        /// <summary>
        /// Centers the prompt on dx with the highlight and cursor both on.
        /// </summary>
        public static void Draw_btmMsg(Graphics g, string str, int dx, int dy)
        {
            Draw_btmMsg(g, str, dx, dy, true, true);
        }

        /// <summary>
        /// Uses the same box, text and cursor geometry as the fixed-center version but centered on
        /// dx. It never registers a touch area, so it only draws.
        /// </summary>
        public static void Draw_btmMsg(Graphics g, string str, int dx, int dy, bool flgSelect, bool flgCursor)
        {
            int width = g.GetFont(null).StringWidth(str);

            AppData app_data = AppData.GetInstance();
            if (flgSelect)
            {
                g.SetColor(SC_WINDOW_SELECT);
                g.FillRect(dx - (width + 16) / 2, dy, width + 16, 16);
            }

            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString(str, dx, dy + 2, 2);

            if (flgCursor)
            {
                app_data.resCom_.seb[31].Draw(g, dx - (width + 16) / 2 - 4, dy + 9, app_data.resCom_.img, -1);
            }
        }
        /// <summary>
        /// Centers the prompt on dx like the overload above, but always registers a touch area,
        /// even when flgSelect is false. The area is the highlight box grown by the
        /// DLGSEL_TRECT[touchSelectIndex] offsets, and it reports touchSelectIndex OR'ed into
        /// 131072, so each prompt in a list reports its own index. touchSelectIndex must be a valid
        /// DLGSEL_TRECT row.
        /// </summary>
        public static void Draw_btmMsg_touch(Graphics g, string str, int dx, int dy, bool flgSelect, bool flgCursor, int touchSelectIndex)
        {
            int width = g.GetFont(null).StringWidth(str);

            AppData app_data = AppData.GetInstance();
            if (flgSelect)
            {
                g.SetColor(SC_WINDOW_SELECT);
                g.FillRect(dx - (width + 16) / 2, dy, width + 16, 16);
            }
            // The area is registered before the text and cursor are drawn, and its size depends
            // only on the string width and the offsets, not on flgSelect or flgCursor.
            surface.GameView.AddTouch(g, 3, dx - (width + 16) / 2 + DLGSEL_TRECT[touchSelectIndex][0], dy + DLGSEL_TRECT[touchSelectIndex][1], (width + 16) + DLGSEL_TRECT[touchSelectIndex][2], 16 + DLGSEL_TRECT[touchSelectIndex][3], 131072 | touchSelectIndex);

            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString(str, dx, dy + 2, 2);

            if (flgCursor)
            {
                app_data.resCom_.seb[31].Draw(g, dx - (width + 16) / 2 - 4, dy + 9, app_data.resCom_.img, -1);
            }
        }
    }
}
