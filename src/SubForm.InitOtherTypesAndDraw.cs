/*
 * Prepares the state a pop-up window needs when it opens, then draws the window. InitOtherTypes branches on
 * type_. Some types need no preparation and return true at once. Others build the candidate list
 * in ary1, set page_ or select_, fire one-time events guarded by apdat_.CheckAlreadyEvent, or
 * create the text block in textLay_. When a type finds nothing to show, it pops itself off
 * formMan_ and usually runs a follow-up event instead. InitOtherTypes reads and writes the shared tables in
 * apdat_ and p_data, and leaves ary1, textLay_, select_ and page_ on the instance for the rest of
 * the form. Draw moves the graphics origin so the 240 by 240 layout sits centred on a larger
 * screen, and always puts it back afterwards.
 */
using System;
using kairo;
using kairo.unity.form;
using kairo.unity.ui;
using kairo.unity.util;
using java.lang;
using java.util;
using game;
using main;
using surface;
using data;

namespace form
{
    public partial class SubForm : MyFormBase
    {
        #region Methods
        /// <summary>
        /// Runs the setup for the current type_ and returns true on almost every path. The
        /// exceptions are a missing current store for TYPE_SETLAYOUT and an empty explanation text,
        /// which return the result of popping the form. Each branch either ends with its own early
        /// return or falls through to the shared return true at the end.
        /// </summary>
        public bool InitOtherTypes()
        {
            // Plan selection. Four flags record which of the task kinds 4, 2, 12 and 3 are already
            // in progress. A kind counts as in progress if it is a store's acting instruction or a
            // plan in state 5. If any kind is busy, all four kinds are hidden from the list built
            // below.
            if (type_ == TYPE_LEADER_STUDY2)
            {
                bool moveBusy = false;
                bool reformBusy = false;
                bool extendBusy = false;
                bool openBusy = false;
                // Walks every store slot, including empty ones. A store counts only when it has an
                // acting instruction, and acting_leaderInstructId_ is used directly as an index
                // into apdat_.mplan_.
                for (int i = 0; i < p_data.now_store.Length; i++)
                {
                    if (p_data.now_store[i] == null)
                    {
                        continue;
                    }
                    if (p_data.now_store[i].acting_leaderInstructId_ == -1)
                    {
                        continue;
                    }
                    ManagePlan managePlan = apdat_.mplan_[p_data.now_store[i].acting_leaderInstructId_];
                    if (managePlan.task_ == 4)
                    {
                        moveBusy = true;
                    }
                    if (managePlan.task_ == 2)
                    {
                        reformBusy = true;
                    }
                    if (managePlan.task_ == 12)
                    {
                        extendBusy = true;
                    }
                    if (managePlan.task_ == 3)
                    {
                        openBusy = true;
                    }
                }
                // Plans in state 5 also mark their kind as busy. This pass tests only kinds 4, 2
                // and 12, so a state-5 plan of kind 3 never sets openBusy.
                for (int j = 0; j < apdat_.mplan_.Length; j++)
                {
                    if (apdat_.mplan_[j].state_ != 5)
                    {
                        continue;
                    }
                    ManagePlan managePlan2 = apdat_.mplan_[j];
                    if (managePlan2.task_ == 4)
                    {
                        moveBusy = true;
                    }
                    if (managePlan2.task_ == 2)
                    {
                        reformBusy = true;
                    }
                    if (managePlan2.task_ == 12)
                    {
                        extendBusy = true;
                    }
                }
                // anyBusy becomes true as soon as any one of the four kinds is busy.
                bool anyBusy = false;
                if (moveBusy || reformBusy || extendBusy || openBusy)
                {
                    anyBusy = true;
                }
                // Event 210 fires only once over the whole save, the first time a busy kind is
                // seen.
                if (anyBusy && !apdat_.CheckAlreadyEvent(210))
                {
                    apdat_.ExecEvent(210, null, null);
                }
                // Builds the visible plan list in ary1 in apdat_.mplan_ order, so the plan at the
                // lowest index becomes the first text shown.
                ary1 = new Vector();
                for (int k = 0; k < apdat_.mplan_.Length; k++)
                {
                    ManagePlan managePlan3 = apdat_.mplan_[k];
                    // While anyBusy is set, all four kinds are skipped, including those that are not
                    // busy themselves.
                    if (anyBusy)
                    {
                        if (managePlan3.task_ == 4)
                        {
                            continue;
                        }
                        if (managePlan3.task_ == 2)
                        {
                            continue;
                        }
                        if (managePlan3.task_ == 12)
                        {
                            continue;
                        }
                        if (managePlan3.task_ == 3)
                        {
                            continue;
                        }
                    }
                    // Kind 12 ignores state_ and is listed whenever p_data.extendable_num_ is
                    // above zero. Every other kind must have state_ equal to 1.
                    if (managePlan3.task_ == 12)
                    {
                        if (p_data.extendable_num_ <= 0)
                        {
                            continue;
                        }
                    }
                    else if (managePlan3.state_ != 1)
                    {
                        continue;
                    }
                    // Kind 0 needs at least one clerk who is not in state 1 and has any flag bit
                    // from 1 << 2 upward, one bit per entry of clerk_r. With three entries in
                    // clerk_r, the masks tested are 4, 8 and 16.
                    if (managePlan3.task_ == 0)
                    {
                        bool clerkFound = false;
                        for (int l = 0; l < apdat_.clerkData_.Length; l++)
                        {
                            if (apdat_.clerkData_[l].state_ == 1)
                            {
                                continue;
                            }
                            for (int m = 0; m < SubForm.clerk_r.Length; m++)
                            {
                                if (BitUtil.Check(apdat_.clerkData_[l].flag_, (1 << (2 + m))))
                                {
                                    clerkFound = true;
                                    break;
                                }
                            }
                            // The outer loop stops at the first qualifying clerk, because one is
                            // enough to show the plan.
                            if (clerkFound)
                            {
                                break;
                            }
                        }
                        if (!clerkFound)
                        {
                            continue;
                        }
                    }
                    // Kinds 4 and 2 that target store slot 1 or 2 are dropped while that slot of
                    // p_data.now_store is empty. Other target numbers are not checked.
                    if (managePlan3.task_ == 4 || managePlan3.task_ == 2)
                    {
                        if (p_data.now_store[2] == null && managePlan3.taskOpt_storeNumber_ == 2)
                        {
                            continue;
                        }
                        if (p_data.now_store[1] == null && managePlan3.taskOpt_storeNumber_ == 1)
                        {
                            continue;
                        }
                    }
                    ary1.AddElement(apdat_.mplan_[k]);
                }
                // With nothing to offer, the window closes itself and runs event 64.
                // It also runs event 132 if that has not been seen yet, then returns before
                // any cost or text work.
                if (ary1.Size() == 0)
                {
                    formMan_.Pop();
                    apdat_.ExecEvent(64, null, null);
                    if (!apdat_.CheckAlreadyEvent(132))
                    {
                        apdat_.ExecEvent(132, null, null);
                    }
                    return true;
                }
                // Sets temp_minCost_ on each listed plan to the cheapest figure its kind can cost.
                // Kinds not handled here keep whatever value they already had.
                for (int n = 0; n < ary1.Size(); n++)
                {
                    ManagePlan managePlan4 = (ManagePlan)ary1.ElementAt(n);
                    // Kind 3 takes the lowest cost_ at each store's current extend_num, among
                    // stores not already held in p_data.now_store. It stays int.MaxValue when
                    // every store is held.
                    if (managePlan4.task_ == 3)
                    {
                        managePlan4.temp_minCost_ = int.MaxValue;
                        for (int i = 0; i < apdat_.store_.Length; i++)
                        {
                            bool held = false;
                            // Only the first p_data.nowStoreNum slots are compared, so those slots
                            // must be non-null. A store counts as held when a slot's id_ equals
                            // the store's index in apdat_.store_.
                            for (int j = 0; j < p_data.nowStoreNum; j++)
                            {
                                if (p_data.now_store[j].id_ == i)
                                {
                                    held = true;
                                    break;
                                }
                            }
                            if (held)
                            {
                                continue;
                            }
                            if (managePlan4.temp_minCost_ > apdat_.store_[i].cost_[apdat_.store_[i].extend_num])
                            {
                                managePlan4.temp_minCost_ = apdat_.store_[i].cost_[apdat_.store_[i].extend_num];
                            }
                        }
                        continue;
                    }
                    // Kind 4 uses the same unheld stores but halves each cost by integer division
                    // before comparing. For example, a store costing 1001 counts as 500.
                    if (managePlan4.task_ == 4)
                    {
                        managePlan4.temp_minCost_ = int.MaxValue;
                        for (int i = 0; i < apdat_.store_.Length; i++)
                        {
                            bool held = false;
                            for (int j = 0; j < p_data.nowStoreNum; j++)
                            {
                                if (p_data.now_store[j].id_ == i)
                                {
                                    held = true;
                                    break;
                                }
                            }
                            if (held)
                            {
                                continue;
                            }
                            if (managePlan4.temp_minCost_ > apdat_.store_[i].cost_[apdat_.store_[i].extend_num] / 2)
                            {
                                managePlan4.temp_minCost_ = apdat_.store_[i].cost_[apdat_.store_[i].extend_num] / 2;
                            }
                        }
                        continue;
                    }
                    // Kind 12 looks only at held stores and prices the next extension level.
                    if (managePlan4.task_ == 12)
                    {
                        managePlan4.temp_minCost_ = int.MaxValue;
                        for (int i = 0; i < apdat_.store_.Length; i++)
                        {
                            bool held = false;
                            for (int j = 0; j < p_data.nowStoreNum; j++)
                            {
                                if (p_data.now_store[j].id_ == i)
                                {
                                    held = true;
                                    break;
                                }
                            }
                            if (!held)
                            {
                                continue;
                            }
                            // The index is extend_num + 1, limited by ClampMax with 2 as the
                            // bound. A store at extend_num 0 is priced at cost_[1].
                            int costIndex = main.AppData.ClampMax(apdat_.store_[i].extend_num + 1, 2);
                            if (managePlan4.temp_minCost_ > apdat_.store_[i].cost_[costIndex])
                            {
                                managePlan4.temp_minCost_ = apdat_.store_[i].cost_[costIndex];
                            }
                        }
                        continue;
                    }
                    // Kind 2 adds together the cheapest unlocked layout from each of three groups,
                    // chosen by flag bit 2, 4 or 8. The bits are tested in that order, so a layout
                    // with several bits counts only in the first matching group.
                    if (managePlan4.task_ == 2)
                    {
                        managePlan4.temp_minCost_ = 0;
                        int minFloorCost = int.MaxValue;
                        int minRegiCost = int.MaxValue;
                        int minWallCost = int.MaxValue;
                        // Layouts with state_ 0 are skipped. Walking backward does not change
                        // which minimum is found.
                        for (int i = apdat_.layout_.Length - 1; i >= 0; i--)
                        {
                            if (apdat_.layout_[i].state_ == 0)
                            {
                                continue;
                            }
                            if (BitUtil.Check(apdat_.layout_[i].flag_, 2))
                            {
                                if (minFloorCost > apdat_.layout_[i].cost_)
                                {
                                    minFloorCost = apdat_.layout_[i].cost_;
                                }
                            }
                            else if (BitUtil.Check(apdat_.layout_[i].flag_, 4))
                            {
                                if (minRegiCost > apdat_.layout_[i].cost_)
                                {
                                    minRegiCost = apdat_.layout_[i].cost_;
                                }
                            }
                            else if (BitUtil.Check(apdat_.layout_[i].flag_, 8) && minWallCost > apdat_.layout_[i].cost_)
                            {
                                minWallCost = apdat_.layout_[i].cost_;
                            }
                        }
                        // For example, if the cheapest layouts per group cost 300, 500 and 200,
                        // the plan's minimum cost is 1000.
                        managePlan4.temp_minCost_ = (minFloorCost + minRegiCost) + minWallCost;
                        continue;
                    }
                    // Kind 11 takes the lowest price_ among the foods in p_data.pumpkin_sellItem,
                    // whose entries hold a food index at position 0. With an empty list, the value
                    // stays int.MaxValue.
                    if (managePlan4.task_ == 11)
                    {
                        managePlan4.temp_minCost_ = int.MaxValue;
                        for (int i = 0; i < p_data.pumpkin_sellItem.Size(); i++)
                        {
                            int[] item = (int[])p_data.pumpkin_sellItem.ElementAt(i);
                            Food food = apdat_.food_[item[0]];
                            if (managePlan4.temp_minCost_ > food.price_)
                            {
                                managePlan4.temp_minCost_ = food.price_;
                            }
                        }
                    }
                }
                // Event 132 fires the first time this list opens with entries. Only on a later
                // opening, and only with exactly two stores, can event 175 fire once.
                if (!apdat_.CheckAlreadyEvent(132))
                {
                    apdat_.ExecEvent(132, null, null);
                }
                else if (p_data.nowStoreNum == 2 && !apdat_.CheckAlreadyEvent(175))
                {
                    apdat_.ExecEvent(175, null, null);
                }
                // The first entry is safe to take, because an empty list already returned above.
                ManagePlan managePlan5 = (ManagePlan)ary1.ElementAt(0);
                textLay_ = new TextLayout();
                textLay_.SetSize(218f, 38f);
                textLay_.SetSpeed(2000);
                textLay_.SetColor(SC_WINDOW_BLACK);
                textLay_.SetLineSpace(4);
                textLay_.SetText(managePlan5.explain_);
                textLay_.Flush();
            }
            else
            {
                // The types that return true at once in this chain need no preparation in InitOtherTypes.
                if (type_ == TYPE_TABLE_INFO)
                {
                    return true;
                }
                // Furniture choice for one placement spot. The candidates are -1, standing for the
                // set already placed there if there is one, followed by every unlocked set whose
                // setSize_ matches the spot.
                if (type_ == TYPE_TABLE_CHANGE)
                {
                    ary1 = new Vector();
                    // setMath_index must be a valid index into setmath_node of the current store's
                    // map.
                    game.Map map = apdat_.GetMaps()[apdat_.GetNowStoreIndex()];
                    SetMath setMath = map.setmath_node[setMath_index];
                    if (setMath.furniture_set != null)
                    {
                        ary1.AddElement(new JInteger(-1));
                    }
                    // The required set size is data[5] + 1, except that data[5] of 2 maps to 4. So
                    // 0 gives 1, 1 gives 2 and 2 gives 4.
                    int setSize = setMath.data[5] + 1;
                    if (setMath.data[5] == 2)
                    {
                        setSize = setMath.data[5] + 2;
                    }
                    for (int i = 0; i < apdat_.furnitureSet_.Length; i++)
                    {
                        if (setSize != apdat_.furnitureSet_[i].setSize_ || apdat_.furnitureSet_[i].state_ == 0)
                        {
                            continue;
                        }
                        ary1.AddElement(new JInteger(i));
                    }
                    // If no set fits, the window closes and event 49 runs with
                    // the required size passed as a string.
                    if (ary1.Size() == 0)
                    {
                        formMan_.Pop();
                        apdat_.ExecEvent(49, setSize + string.Empty, null);
                        return true;
                    }
                    // The same happens when the only candidate is the -1 entry, because there is
                    // nothing to swap to.
                    if (ary1.Size() == 1)
                    {
                        int first = ((JInteger)ary1.ElementAt(0)).IntValue();
                        if (first == -1)
                        {
                            formMan_.Pop();
                            apdat_.ExecEvent(49, setSize + string.Empty, null);
                            return true;
                        }
                    }
                    // Moves select_ forward from its current value to the position of the placed
                    // set in ary1, counting the -1 entry. With candidates [-1, 3, 7] and set 7
                    // placed, select_ advances by 2.
                    if (setMath.furniture_set != null)
                    {
                        for (int i = 0; i < ary1.Size(); i++)
                        {
                            int setIndex = ((JInteger)ary1.ElementAt(i)).IntValue();
                            if (setIndex == -1)
                            {
                                select_++;
                                continue;
                            }
                            FurnitureSet furnitureSet = apdat_.furnitureSet_[setIndex];
                            // Matching uses Equals against the FurnitureSet object taken from
                            // apdat_.furnitureSet_.
                            if (setMath.furniture_set.Equals(furnitureSet))
                            {
                                break;
                            }
                            select_++;
                        }
                    }
                    // The placed set's haveNum_ goes up by one after the list is built. It rises
                    // by one on every call for the same spot.
                    if (setMath.furniture_set != null)
                    {
                        setMath.furniture_set.haveNum_++;
                    }
                }
                else
                {
                    if (type_ == TYPE_STORE_START)
                    {
                        return true;
                    }
                    if (type_ == TYPE_AREA_START)
                    {
                        return true;
                    }
                    if (type_ == TYPE_TVNEWS)
                    {
                        return true;
                    }
                    // Both area-info types show the area of the current store. Only the
                    // TYPE_AREA_INFO_FROM_M type also fires event 135, once.
                    if (type_ == TYPE_AREA_INFO || type_ == TYPE_AREA_INFO_FROM_M)
                    {
                        if (type_ == TYPE_AREA_INFO_FROM_M && !apdat_.CheckAlreadyEvent(135))
                        {
                            apdat_.ExecEvent(135, null, null);
                        }
                        // page_ holds the store's id_, not its slot index, and p_data.Area_setPos
                        // receives the same id_.
                        int id_ = p_data.now_store[apdat_.GetNowStoreIndex()].id_;
                        p_data.Area_setPos(id_);
                        page_ = id_;
                    }
                    else
                    {
                        if (type_ == TYPE_PAYSALARY)
                        {
                            return true;
                        }
                        // The salary list starts here with an empty ary1.
                        if (type_ == TYPE_PAYSALARY_LIST)
                        {
                            ary1 = new Vector();
                        }
                        else if (type_ == TYPE_FOODSEARCH_PLACE)
                        {
                            // p_data.Init_fs must succeed before anything is listed. Otherwise the
                            // window closes and no events run.
                            if (!p_data.Init_fs())
                            {
                                formMan_.Pop();
                                return true;
                            }
                            ary1 = new Vector();
                            bool anyNew = false;
                            // An unlocked place is listed only if a held store has an id_ equal to
                            // the place's town_. That store must also have at least one kitchen or
                            // hall clerk entry other than -1.
                            for (int i = 0; i < apdat_.fs_.Length; i++)
                            {
                                if (apdat_.fs_[i].state_ == 0)
                                {
                                    continue;
                                }
                                bool townHeld = false;
                                int storeIndex = -1;
                                for (int j = 0; j < p_data.now_store.Length; j++)
                                {
                                    if (p_data.now_store[j] == null)
                                    {
                                        continue;
                                    }
                                    if (p_data.now_store[j].id_ == apdat_.fs_[i].town_)
                                    {
                                        townHeld = true;
                                        storeIndex = j;
                                        break;
                                    }
                                }
                                // A town with no held store is skipped. When storeIndex is set, townHeld
                                // is always true as well.
                                if (storeIndex == -1)
                                {
                                    continue;
                                }
                                // Each loop checks hasClerk before its element, so once a kitchen
                                // clerk is found, the hall loop stops on its first pass.
                                bool hasClerk = false;
                                for (int k = 0; k < p_data.now_store[storeIndex].clerk_kitchen.Length; k++)
                                {
                                    if (hasClerk)
                                    {
                                        break;
                                    }
                                    if (p_data.now_store[storeIndex].clerk_kitchen[k] != -1)
                                    {
                                        hasClerk = true;
                                    }
                                }
                                for (int k = 0; k < p_data.now_store[storeIndex].clerk_hall.Length; k++)
                                {
                                    if (hasClerk)
                                    {
                                        break;
                                    }
                                    if (p_data.now_store[storeIndex].clerk_hall[k] != -1)
                                    {
                                        hasClerk = true;
                                    }
                                }
                                if (!hasClerk)
                                {
                                    continue;
                                }
                                if (townHeld)
                                {
                                    ary1.AddElement(apdat_.fs_[i]);
                                }
                                // anyNew is set only by places that passed the checks above and
                                // have new_ set, and it makes event 178 fire once.
                                if (apdat_.fs_[i].new_)
                                {
                                    anyNew = true;
                                }
                            }
                            if (anyNew && !apdat_.CheckAlreadyEvent(178))
                            {
                                apdat_.ExecEvent(178, null, null);
                            }
                            // Event 9 runs with save_.strs[0] every time this list opens, not just
                            // once.
                            apdat_.ExecEvent(9, apdat_.save_.strs[0], null);
                            p_data.Update_subWinTopClerkId();
                        }
                        else if (type_ == TYPE_FOODSEARCH_MAIN)
                        {
                            // The main expedition screen calls SetGetItem_fs on p_data and then
                            // starts music 4.
                            p_data.SetGetItem_fs();
                            apdat_.PlayBgm(4);
                        }
                        else
                        {
                            if (type_ == TYPE_FOODSEARCH_LIST)
                            {
                                return true;
                            }
                            if (type_ == TYPE_MASKCLERK)
                            {
                                return true;
                            }
                            // Type 60 keeps the current store's slot index in page_, unlike the
                            // area-info types, which use id_. It passes the same index to
                            // data.Store.SetPopularEvaFromSubForm.
                            if (type_ == 60)
                            {
                                page_ = apdat_.GetNowStoreIndex();
                                data.Store.SetPopularEvaFromSubForm(page_);
                            }
                            else if (type_ == TYPE_GUEST_INFOALL)
                            {
                                if (!apdat_.CheckAlreadyEvent(137))
                                {
                                    apdat_.ExecEvent(137, null, null);
                                }
                                // select_ is set to 99 on every opening, after event 137 has fired
                                // at most once.
                                select_ = 99;
                            }
                            else if (type_ == TYPE_SETLAYOUT)
                            {
                                // Without a store in the current slot, the window closes and the
                                // pop result is returned.
                                Store store = p_data.now_store[apdat_.GetNowStoreIndex()];
                                if (store == null)
                                {
                                    return formMan_.Pop();
                                }
                                ary1 = new Vector();
                                // Builds three lists in ary1, one per layout group selected by 1
                                // << (group + 1), which gives bits 2, 4 and 8. Each list holds the
                                // unlocked layouts of its group in table order.
                                for (int group = 0; group < 3; group++)
                                {
                                    Vector layouts = new Vector();
                                    for (int i = 0; i < apdat_.layout_.Length; i++)
                                    {
                                        if (apdat_.layout_[i].state_ == 0)
                                        {
                                            continue;
                                        }
                                        if (BitUtil.Check(apdat_.layout_[i].flag_, 1 << (group + 1)))
                                        {
                                            layouts.AddElement(apdat_.layout_[i]);
                                            // p_data.reform_index[group] becomes the position,
                                            // within that group's list, of the layout whose
                                            // category_ equals the store's root of that group. If several
                                            // layouts match, the last one wins. If none matches,
                                            // the old value stays.
                                            if (apdat_.layout_[i].category_ == (group == 0 ? store.root_floor_ : group == 1 ? store.root_regi_ : store.root_wall_))
                                            {
                                                p_data.reform_index[group] = layouts.Size() - 1;
                                            }
                                        }
                                    }
                                    ary1.AddElement(layouts);
                                }
                            }
                            else
                            {
                                if (type_ == TYPE_GET_TABLE)
                                {
                                    return true;
                                }
                                // The guest and new-menu types both only call
                                // p_data.Init_miniChara.
                                if (type_ == TYPE_GET_GUEST)
                                {
                                    p_data.Init_miniChara();
                                }
                                else if (type_ == TYPE_GET_NEWMENU)
                                {
                                    p_data.Init_miniChara();
                                }
                                else
                                {
                                    if (type_ == TYPE_JOB_CHANGE)
                                    {
                                        return true;
                                    }
                                    if (type_ == TYPE_JOB_CHANGE_SETSKILL)
                                    {
                                        return true;
                                    }
                                    if (type_ == TYPE_JOB_MASTER)
                                    {
                                        // Uses the clerk at clerkData_index. The clerk's name and
                                        // job name are joined by a tab and passed to LT as its
                                        // substitution values.
                                        ClerkData clerkData = apdat_.clerkData_[clerkData_index];
                                        string text = LT("<po=cm><0>が…<br><1>をついに極めました", clerkData.name_ + "\t" + clerkData.job_.name_);
                                        textLay_ = new TextLayout();
                                        textLay_.SetSize(192f, 106f);
                                        textLay_.SetSpeed(3000);
                                        textLay_.SetColor(SC_WINDOW_BLACK);
                                        textLay_.SetLineSpace(6);
                                        textLay_.SetText(text);
                                    }
                                    else if (type_ == TYPE_NEW_DISH)
                                    {
                                        // The new-dish text is fixed and uses speed 2000, where
                                        // the job text above uses 3000.
                                        string text = "<po=cm>新しい料理を作ってましたが…";
                                        textLay_ = new TextLayout();
                                        textLay_.SetSize(192f, 106f);
                                        textLay_.SetSpeed(2000);
                                        textLay_.SetColor(SC_WINDOW_BLACK);
                                        textLay_.SetLineSpace(6);
                                        textLay_.SetText(text);
                                    }
                                    else if (type_ == TYPE_NEW_DISH_INFO)
                                    {
                                        // The dish-info type only calls
                                        // p_data.Update_subWinTopClerkId and builds nothing else.
                                        p_data.Update_subWinTopClerkId();
                                    }
                                    else
                                    {
                                        if (type_ == TYPE_CLERK_LIST)
                                        {
                                            return true;
                                        }
                                        if (type_ == TYPE_REFORM)
                                        {
                                            return true;
                                        }
                                        if (type_ == TYPE_STORE_NEWOPEN)
                                        {
                                            return true;
                                        }
                                        if (type_ == TYPE_STORE_MOVE)
                                        {
                                            return true;
                                        }
                                        if (type_ == TYPE_STORE_EXTEND)
                                        {
                                            return true;
                                        }
                                        if (type_ == TYPE_MEDAL_INFO)
                                        {
                                            return true;
                                        }
                                        if (type_ == TYPE_MEDAL_GET)
                                        {
                                            return true;
                                        }
                                        if (type_ == TYPE_CLERK_JOBOFFER)
                                        {
                                            return true;
                                        }
                                        // Merges entries of p_data.pumpkin_sellItem that share a
                                        // food index at position 0. Walking backward, each entry
                                        // adds its count at position 1 to the nearest earlier
                                        // entry with the same food, then is removed. Counts
                                        // therefore collect on the first occurrence:
                                        // [(5,1),(5,2),(5,3)] becomes [(5,6)].
                                        if (type_ == TYPE_PUMPKIN)
                                        {
                                            for (int i = p_data.pumpkin_sellItem.Size() - 1; i >= 0; i--)
                                            {
                                                int[] item = (int[])p_data.pumpkin_sellItem.ElementAt(i);
                                                bool merged = false;
                                                for (int j = i - 1; j >= 0; j--)
                                                {
                                                    int[] earlier = (int[])p_data.pumpkin_sellItem.ElementAt(j);
                                                    if (item[0] == earlier[0])
                                                    {
                                                        merged = true;
                                                        earlier[1] += item[1];
                                                        break;
                                                    }
                                                }
                                                if (merged)
                                                {
                                                    // The removal happens after the inner search, and
                                                    // the outer index only moves toward the front, so
                                                    // the indices still to visit stay valid.
                                                    p_data.pumpkin_sellItem.RemoveElementAt(i);
                                                }
                                            }
                                            // Only entries with a count above zero count as
                                            // something to show.
                                            bool anyPositive = false;
                                            for (int i = 0; i < p_data.pumpkin_sellItem.Size(); i++)
                                            {
                                                int[] item = (int[])p_data.pumpkin_sellItem.ElementAt(i);
                                                if (item[1] <= 0)
                                                {
                                                    continue;
                                                }
                                                anyPositive = true;
                                                break;
                                            }
                                            // With no positive count, the window closes and the
                                            // event 73 runs. Otherwise the
                                            // event 70 runs and this window is not
                                            // popped.
                                            if (!anyPositive)
                                            {
                                                formMan_.Pop();
                                                apdat_.ExecEvent(73, null, null);
                                            }
                                            else
                                            {
                                                apdat_.ExecEvent(70, null, null);
                                            }
                                        }
                                        else
                                        {
                                            if (type_ == TYPE_RECIPE_GET)
                                            {
                                                return true;
                                            }
                                            // Lists unlocked recipes in table order.
                                            if (type_ == TYPE_RECIPE_DICTIONARY)
                                            {
                                                ary1 = new Vector();
                                                for (int i = 0; i < apdat_.recipe_.Length; i++)
                                                {
                                                    if (apdat_.recipe_[i].state_ == 0)
                                                    {
                                                        continue;
                                                    }
                                                    ary1.AddElement(apdat_.recipe_[i]);
                                                }
                                                // An empty list closes the window, runs the
                                                // event 74 and returns before the clamp
                                                // and event 136 below.
                                                if (ary1.Size() == 0)
                                                {
                                                    formMan_.Pop();
                                                    apdat_.ExecEvent(74, null, null);
                                                    return true;
                                                }
                                                // Keeps the remembered recipe selection inside the
                                                // list. A saved index past the end is pulled back to
                                                // the last entry, and a negative one goes to 0.
                                                p_data.subWindow_recipeSelect_ = main.AppData.Clamp(p_data.subWindow_recipeSelect_, 0, ary1.Size() - 1);
                                                if (!apdat_.CheckAlreadyEvent(136))
                                                {
                                                    apdat_.ExecEvent(136, null, null);
                                                }
                                            }
                                            else
                                            {
                                                if (type_ == TYPE_STORE_REPORT)
                                                {
                                                    return true;
                                                }
                                                // Fills p_data.storeInfoTop_param with counts after
                                                // zeroing every slot. Slots [0], [2], [3], [4] and
                                                // [5] count foods, furniture sets, recipes, guests
                                                // and clerks with state_ other than 0. Slot [1]
                                                // counts plans with state_ exactly 2, and any slots
                                                // past [5] stay 0.
                                                if (type_ == TYPE_STORE_INFO_TOP)
                                                {
                                                    if (!apdat_.CheckAlreadyEvent(134))
                                                    {
                                                        apdat_.ExecEvent(134, null, null);
                                                    }
                                                    // Event 134 fires once, then
                                                    // p_data.Update_subWinTopClerkId runs before the
                                                    // counts are rebuilt.
                                                    p_data.Update_subWinTopClerkId();
                                                    for (int i = 0; i < p_data.storeInfoTop_param.Length; i++)
                                                    {
                                                        p_data.storeInfoTop_param[i] = 0;
                                                    }
                                                    for (int i = 0; i < apdat_.food_.Length; i++)
                                                    {
                                                        if (apdat_.food_[i].state_ != 0)
                                                        {
                                                            p_data.storeInfoTop_param[0]++;
                                                        }
                                                    }
                                                    for (int i = 0; i < apdat_.mplan_.Length; i++)
                                                    {
                                                        if (apdat_.mplan_[i].state_ == 2)
                                                        {
                                                            p_data.storeInfoTop_param[1]++;
                                                        }
                                                    }
                                                    for (int i = 0; i < apdat_.furnitureSet_.Length; i++)
                                                    {
                                                        if (apdat_.furnitureSet_[i].state_ != 0)
                                                        {
                                                            p_data.storeInfoTop_param[2]++;
                                                        }
                                                    }
                                                    for (int i = 0; i < apdat_.recipe_.Length; i++)
                                                    {
                                                        if (apdat_.recipe_[i].state_ != 0)
                                                        {
                                                            p_data.storeInfoTop_param[3]++;
                                                        }
                                                    }
                                                    for (int i = 0; i < apdat_.guest_.Length; i++)
                                                    {
                                                        if (apdat_.guest_[i].state_ != 0)
                                                        {
                                                            p_data.storeInfoTop_param[4]++;
                                                        }
                                                    }
                                                    for (int i = 0; i < apdat_.clerkData_.Length; i++)
                                                    {
                                                        if (apdat_.clerkData_[i].state_ != 0)
                                                        {
                                                            p_data.storeInfoTop_param[5]++;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (type_ == TYPE_GUEST_STOREEVA)
                                                    {
                                                        return true;
                                                    }
                                                    if (type_ == TYPE_CLERK_ALL)
                                                    {
                                                        if (!apdat_.CheckAlreadyEvent(138))
                                                        {
                                                            apdat_.ExecEvent(138, null, null);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (type_ == TYPE_STORE_POPULAR)
                                                        {
                                                            return true;
                                                        }
                                                        if (type_ == TYPE_NEWGAME)
                                                        {
                                                            return true;
                                                        }
                                                        if (type_ == TYPE_MENUPROVIDE_MAIN)
                                                        {
                                                            // SetMenuProvideData must run first, because the
                                                            // code then reads data.Menu.MENUPROVIDE_UPPARAM.
                                                            // Slot [0] picks the branch, [1] is the amount
                                                            // added, and [2] receives the gain to show.
                                                            data.Menu.SetMenuProvideData(apdat_.menu_[menu_index]);
                                                            // Keeps a copy of the clerk's first four disp_v
                                                            // values from before any change, so the gain can be
                                                            // measured afterwards.
                                                            int[] oldDispV = new int[4];
                                                            ClerkData clerkData = apdat_.clerkData_[clerkData_index];
                                                            for (int i = 0; i < oldDispV.Length; i++)
                                                            {
                                                                oldDispV[i] = clerkData.disp_v[i];
                                                            }
                                                            // Kind 0 adds the amount to exp_storage_ and reports
                                                            // it unchanged.
                                                            if (data.Menu.MENUPROVIDE_UPPARAM[0] == 0)
                                                            {
                                                                clerkData.exp_storage_ += data.Menu.MENUPROVIDE_UPPARAM[1];
                                                                data.Menu.MENUPROVIDE_UPPARAM[2] = data.Menu.MENUPROVIDE_UPPARAM[1];
                                                            }
                                                            else
                                                            {
                                                                // Kinds 1, 2 and 3 raise bonus_up[1], bonus_up[0]
                                                                // and bonus_up[2] respectively, so the slot does not
                                                                // follow the kind number.
                                                                if (data.Menu.MENUPROVIDE_UPPARAM[0] == 1)
                                                                {
                                                                    clerkData.bonus_up[1] += data.Menu.MENUPROVIDE_UPPARAM[1];
                                                                }
                                                                if (data.Menu.MENUPROVIDE_UPPARAM[0] == 2)
                                                                {
                                                                    clerkData.bonus_up[0] += data.Menu.MENUPROVIDE_UPPARAM[1];
                                                                }
                                                                if (data.Menu.MENUPROVIDE_UPPARAM[0] == 3)
                                                                {
                                                                    clerkData.bonus_up[2] += data.Menu.MENUPROVIDE_UPPARAM[1];
                                                                }
                                                                // SetDispValue recomputes disp_v. The reported gain
                                                                // is the change in the matching display value, not
                                                                // the raw amount. For example, if disp_v[1] goes
                                                                // from 40 to 45 under kind 1, [2] becomes 5.
                                                                clerkData.SetDispValue();
                                                                if (data.Menu.MENUPROVIDE_UPPARAM[0] == 1)
                                                                {
                                                                    data.Menu.MENUPROVIDE_UPPARAM[2] = clerkData.disp_v[1] - oldDispV[1];
                                                                }
                                                                if (data.Menu.MENUPROVIDE_UPPARAM[0] == 2)
                                                                {
                                                                    data.Menu.MENUPROVIDE_UPPARAM[2] = clerkData.disp_v[0] - oldDispV[0];
                                                                }
                                                                if (data.Menu.MENUPROVIDE_UPPARAM[0] == 3)
                                                                {
                                                                    data.Menu.MENUPROVIDE_UPPARAM[2] = clerkData.disp_v[2] - oldDispV[2];
                                                                }
                                                            }
                                                        }
                                                        else if (type_ == TYPE_MENU_EXPLAIN || type_ == TYPE_FOOD_EXPLAIN)
                                                        {
                                                            p_data.Update_subWinTopClerkId();
                                                            if (type_ == TYPE_MENU_EXPLAIN)
                                                            {
                                                                data.Menu menu = apdat_.menu_[value1_];
                                                                // An empty explanation closes the window at once and
                                                                // returns the pop result, so no text layout is made.
                                                                if (StringEx.Length(menu.en_explain_) == 0)
                                                                {
                                                                    return base.Pop();
                                                                }
                                                                textLay_ = new TextLayout();
                                                                textLay_.SetSize(ENEXPLAIN_POS[2], ENEXPLAIN_POS[3]);
                                                                textLay_.SetSpeed(2000);
                                                                textLay_.SetColor(SC_WINDOW_BLACK);
                                                                textLay_.SetLineSpace(4);
                                                                textLay_.SetText(menu.en_explain_);
                                                                textLay_.Flush();
                                                            }
                                                            else if (type_ == TYPE_FOOD_EXPLAIN)
                                                            {
                                                                Food food = apdat_.food_[value1_];
                                                                if (StringEx.Length(food.en_explain_) == 0)
                                                                {
                                                                    return base.Pop();
                                                                }
                                                                textLay_ = new TextLayout();
                                                                textLay_.SetSize(ENEXPLAIN_POS[2], ENEXPLAIN_POS[3]);
                                                                textLay_.SetSpeed(2000);
                                                                textLay_.SetColor(SC_WINDOW_BLACK);
                                                                textLay_.SetLineSpace(4);
                                                                textLay_.SetText(food.en_explain_);
                                                                textLay_.Flush();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Draws the window. When the screen is wider or taller than 240, the origin moves by half
        /// the extra size. For example, a 320 by 240 screen adds 40 to x_ and 0 to y_.
        /// </summary>
        public override void Draw(Graphics g)
        {
            int x = x_;
            int y = y_;
            if (view_.GetGameWidth() > 240 || view_.GetGameHeight() > 240)
            {
                FormBase form = formMan_.GetForm(0);
                int id = form.GetId();
                // No centring is applied when the form at index 0 of formMan_ has id 2 and IsMenu
                // returns true.
                if (id != 2 || !IsMenu())
                {
                    x += (view_.GetGameWidth() - 240) / 2;
                    y += (view_.GetGameHeight() - 240) / 2;
                }
            }
            g.SetOrigin(x, y);
            // The origin is reset to zero in finally, so later drawing starts from the screen
            // corner even if DrawByType or DrawEnExplainEf throws. The exception is logged only when
            // Config.DEBUG_CMD is set, and is then thrown again.
            try
            {
                DrawByType(g);
                DrawEnExplainEf(g);
            }
            catch (System.Exception ex)
            {
                if (kairo.common.cfg.Config.DEBUG_CMD)
                {
                    Log.Info("■SubForm.java draw()でエラー発生 type_ = " + type_ + ", toString() = " + ToString(), null);
                }
                throw ex;
            }
            finally
            {
                g.SetOrigin(0f, 0f);
                // While touchInvalidTime_ is non-zero and less than 500 ms old, every draw clears
                // GameView's touch component.
                if (touchInvalidTime_ != 0L && JSystem.CurrentTimeMillis() - touchInvalidTime_ < 500L)
                {
                    global::surface.GameView.GetInstance().ClearTouchComponent();
                }
            }
        }
        #endregion
    }
}
