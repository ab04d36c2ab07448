/*
 * Draws a lobby table-list popup and an add-chips popup with Unity's immediate-mode GUI. These
 * methods are redrawn on every GUI pass. DisplayTableListPopUp chooses the fast or normal list
 * through getTableList and hands it to displayTableList. That method draws the column headers, the
 * speed toggle, the refresh button and the hide-empty/hide-full filters, then a scrolling list of
 * rows, each with a join button that calls joinTable. TakeSeatPopUp turns a drag thumb's position
 * into a progress value between the minimum and maximum buy-in, and passes the chosen amount to
 * takeSeat. The shared styles commonButtonStyle and commonClickButtonStyle are re-set before each
 * widget, so the order of style assignments decides how later widgets look.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class BRIVETO_MainMenu : MonoBehaviour
{
    /// <summary>
    /// Displays the table list.
    /// </summary>
    /// <param name="tableListToDisplay">Table list to display.</param>
    /// <param name="noOfRows">No of rows.</param>
    /// <param name="scrollBarHeight">Scroll bar height.</param>
    /// <param name="useLess">Use less.</param>
    void displayTableList(List<Table> tableListToDisplay, int noOfRows, int scrollBarHeight, float useLess)
    {
        // inc walks btnLabels in order: the four column headers use indexes 0 to 3 and the refresh
        // button uses index 4, while each row's join button uses the last element. The chosen
        // label array therefore needs at least five entries.
        int inc = 0;
        // Seven rows fit in the visible scroll window: 7 * (56 + 0) = 392 pixels high.
        int windowDisplayRow = 7;
        int spaceBetweenTwoRow = 0;

        float height = 56f;
        float width = 870f;

        string[] btnLabels = null ;

        float xPos;
        float yPos;

        // The whole board sits in a group centred horizontally, where >> 1 halves the width
        // difference with integer arithmetic. Every coordinate until EndGroup is relative to this
        // group.
        GUI.BeginGroup(new Rect((SCREEN_WIDTH - whiteBoard.width) >> 1, 27, whiteBoard.width, whiteBoard.height), whiteBoard);
        GUI.DrawTexture(new Rect(0, 55, pokerSocialPopUpBG.width, pokerSocialPopUpBG.height), pokerSocialPopUpBG);
        GUI.DrawTexture(new Rect(0, 55, heading.width, heading.height), heading);

        // These style objects are shared fields and are changed in place, so each section below
        // sets its background, alignment and colour before drawing.
        commonClickButtonStyle.fontSize = 24;
        commonButtonStyle.fontSize = 24;

        commonClickButtonStyle.normal.background = greyButtonNormal;
        commonClickButtonStyle.active.background = greyButtonActive;
        commonClickButtonStyle.normal.textColor = Color.black;
        commonClickButtonStyle.active.textColor = Color.black;

        commonButtonStyle.normal.background = greyButtonActive;
        commonButtonStyle.normal.textColor = Color.white;

        float width3 = 143;
        float width1 = 200;
        float height1 = 55;
        float width2 = 270;
        commonButtonStyle.alignment = TextAnchor.MiddleCenter;

        //tableName
        xPos = 15;
        yPos = 50;
        width1 = 180;

        commonClickButtonStyle.alignment = TextAnchor.MiddleLeft;
        commonClickButtonStyle.normal.background = dealerBtnNormal;
        commonClickButtonStyle.active.background = dealerBtnActive;
        commonButtonStyle.normal.background = dealerBtnActive;
        commonButtonStyle.alignment = TextAnchor.MiddleLeft;
        commonButtonStyle.normal.textColor = Color.black;
        // The list counts as a tournament list only when its first table is a sit-n-go. An empty
        // list falls back to the Texas Hold'em labels.
        if (tableListToDisplay.Count>0 && tableListToDisplay[0].isSitNgo)
        {
            btnLabels = tournamentBtnLabel;
        }
        else
        {
            btnLabels = texasHoldemBtnLabel;
        }
        GUI.Label(new Rect(xPos, yPos, width2, height1), getString(btnLabels[inc++], preferedLanguage), commonButtonStyle);
        xPos = 240;
        GUI.Label(new Rect(xPos, yPos, width2, height1), getString(btnLabels[inc++], preferedLanguage), commonButtonStyle);
        xPos = 460;
        GUI.Label(new Rect(xPos, yPos, width2, height1), getString(btnLabels[inc++], preferedLanguage), commonButtonStyle);

        xPos = 640;
        GUI.Label(new Rect(xPos, yPos, width2, height1), getString(btnLabels[inc++], preferedLanguage), commonButtonStyle);

        commonClickButtonStyle.alignment = TextAnchor.MiddleCenter;
        commonClickButtonStyle.active.textColor = Color.white;
        commonClickButtonStyle.normal.textColor = Color.white;

        string strLabel = string.Empty;

        xPos = 110;
        yPos = 55;
        int yAdjust = -5;

        // The on/off track is centred vertically against the knob height, with an offset of
        // (storeButtonNormal.height - onOffButtonBG.height) / 2.
        GUI.DrawTexture(new Rect(xPos, yPos + (storeButtonNormal.height - onOffButtonBG.height) / 2, onOffButtonBG.width, onOffButtonBG.height), onOffButtonBG);

        // The fast state keeps yAdjust at -5, so the knob sits at the left end of the track. The
        // normal state moves it to the right end: with a 100-wide track and a 50-wide knob,
        // yAdjust = 100 - 50 + 5 = 55.
        if (isFastTable)
        {
            commonClickButtonStyle.normal.background = chatButtonNormal;
            commonClickButtonStyle.active.background = chatButtonActive;
        }
        else
        {
            commonClickButtonStyle.normal.background = storeButtonNormal;
            commonClickButtonStyle.active.background = storeButtonActive;

            yAdjust = onOffButtonBG.width - storeButtonNormal.width - yAdjust;
        }

        // The knob has no text because strLabel is empty. A click flips isFastTable first, so the
        // speed event and the list request that follow both run after the change.
        if (GUI.Button(new Rect(xPos + yAdjust, yPos, storeButtonNormal.width, storeButtonNormal.height), getString(strLabel, preferedLanguage), commonClickButtonStyle))
        {
            isFastTable = !isFastTable;

            // Send Flurry event
            Dictionary<String, String> articleParams = new Dictionary<String, String>();
            articleParams.Add(FlurryEvent.TYPE, getSpeed());
            FlurryEvent.logEventWithParameters(FlurryEvent.windowName + FlurryEvent.SPEED, articleParams);

            getTableListDetail(tableListTypeIndex);
            Sound.playSettingSound();
        }

        //REFRESH BUTTON
        xPos = 760;
        yPos = 50;

        height1 = 45;

        commonClickButtonStyle.fontSize = 20;
        commonClickButtonStyle.normal.background = yellowBtnNormal;
        commonClickButtonStyle.active.background = yellowBtnActive;
        // The refresh button takes btnLabels[4], which is the fifth label.
        if (GUI.Button(new Rect(xPos, yPos, yellowBtnNormal.width, yellowBtnNormal.height), getString(btnLabels[inc++], preferedLanguage), commonClickButtonStyle))
        {
            refreshTables();
            Sound.playCommonButtonClicked();
        }

        // Every control drawn after this line, including the filters and the row buttons, is
        // disabled while the exit popup is up. The speed toggle and the refresh button above are
        // not affected.
        GUI.enabled = !isExitGamePopUp;

        commonClickButtonStyle.normal.background = checkFalse;
        commonClickButtonStyle.active.background = checkTrue;
        commonButtonStyle.normal.background = checkTrue;

        xPos = 230f;
        yPos = 505;

        GUI.DrawTexture(new Rect(0, yPos, rowSelected.width, rowSelected.height), rowSelected);

        yPos = 530;

        int checkWidth = checkFalse.width;
        int checkHeight = checkFalse.height;
        int difference = 10;

        // The visible checkbox toggles the hide-empty filter. The invisible button below covers
        // the same spot plus 10 pixels on every side: a 30x30 box gets a 50x50 hit area that
        // starts 10 pixels up and to the left.
        if (GUI.Button(new Rect(xPos, yPos, checkWidth, checkHeight), string.Empty, commonClickButtonStyle))
        {
            Setting.isEmpty = !Setting.isEmpty;
            emptySeatFireFlurryEvent();
            Sound.playSettingSound();
        }

        if (GUI.Button(new Rect(xPos - difference, yPos - difference, checkWidth + (difference << 1), checkHeight + (difference << 1)), string.Empty, GUIStyle.none))//buttonStyle
        {
            Setting.isEmpty = !Setting.isEmpty;

            emptySeatFireFlurryEvent();

            Sound.playSettingSound();
        }

        // The checked state is shown by laying a label over the box, drawn with commonButtonStyle,
        // whose background was set to checkTrue.
        if (Setting.isEmpty)
        {
            GUI.Label(new Rect(xPos, yPos, checkWidth, checkHeight), string.Empty, commonButtonStyle);
        }


        // Full ; label

        //is not Tournament

        if (!(tableListToDisplay.Count>0 && tableListToDisplay[0].isSitNgo))
        {
            xPos = 370f;

            if (GUI.Button(new Rect(xPos, yPos, checkWidth, checkHeight), string.Empty, commonClickButtonStyle))
            {
                Setting.isFull = !Setting.isFull;
                fullSeatFireFlurryEvent();
                Sound.playSettingSound();
            }

            if (GUI.Button(new Rect(xPos - difference, yPos - difference, checkWidth + (difference << 1), checkHeight + (difference << 1)), string.Empty, GUIStyle.none))//buttonStyle
            {
                Setting.isFull = !Setting.isFull;

                fullSeatFireFlurryEvent();

                Sound.playSettingSound();
            }

            if (Setting.isFull)
            {
                GUI.Label(new Rect(xPos, yPos, checkWidth, checkHeight), string.Empty, commonButtonStyle);
            }
        }

        xPos = 20f;

        commonButtonStyle.fontSize = 24;
        commonButtonStyle.normal.background = null;
        commonButtonStyle.normal.textColor = Color.white;
        commonButtonStyle.alignment = TextAnchor.MiddleLeft;

        // Hide Tables:

        GUI.Label(new Rect(xPos, yPos, checkWidth, checkHeight), getString("Hide Tables:", preferedLanguage), commonButtonStyle);

        xPos = 265f;

        // Empty
        GUI.Label(new Rect(xPos, yPos, checkWidth, checkHeight), getString("Empty", preferedLanguage), commonButtonStyle);

        //is not Tournament

        if (!(tableListToDisplay.Count>0 && tableListToDisplay[0].isSitNgo))
        {
            xPos = 405f;

            // Full
            GUI.Label(new Rect(xPos, yPos, checkWidth, checkHeight), getString("Full", preferedLanguage), commonButtonStyle);
        }

        // count holds the number of empty tables. Each table is tested against all three
        // conditions on its own, so one table can add to more than one counter.
        int count = 0;
        int fullTable = 0;
        int tournamentStarted = 0;

        int noofRowsToBeDisplayed = noOfRows;

        //seperate the full table list
        foreach (Table table in tableListToDisplay)
        {
            if (table.totNoOfSeats == table.noOfSeatsTaken)
            {
                fullTable++;
            }
            if (table.noOfSeatsTaken == 0)
            {
                count++;
            }
            if (table.tournamentStarted)
            {
                tournamentStarted++;
            }
        }

        if (Setting.isFull)
        {
            noofRowsToBeDisplayed -= fullTable;
        }
        if (Setting.isEmpty)
        {
            noofRowsToBeDisplayed -= count;
        }

        // Tables whose tournament has started are taken off whatever the filter settings are.
        noofRowsToBeDisplayed -= tournamentStarted;

        float singleRowHeight = noofRowsToBeDisplayed - windowDisplayRow;
        singleRowHeight = singleRowHeight * (height + spaceBetweenTwoRow);
        float xRect = 0;
        commonClickButtonStyle.normal.background = redButtonNormal;
        commonClickButtonStyle.active.background = redButtonActive;

        int size = 40;
        // The visible window starts at y 115 and is 910 wide and 392 high. The content height uses
        // noOfRows, not the filtered count, so 20 tables give 1120 pixels of scroll range even
        // when some rows are hidden.
        Rect visibleWindow = new Rect(0, 115, width + size, windowDisplayRow * (height + spaceBetweenTwoRow)); //x,y,width,height
        Rect virtualWindow = new Rect(xRect, 0, width, noOfRows * (height + spaceBetweenTwoRow));

        // scrollPosition is a field, so the scroll offset lasts from one frame to the next.
        scrollPosition = GUI.BeginScrollView(visibleWindow, scrollPosition, virtualWindow, false, true);
        int count1 = 0;
        // count1 holds the number of rows skipped so far. The checks run in the order empty, full,
        // then started, and a row that matches any one of them is skipped.
        for (int t = 0; t < noOfRows; t++)
        {
            if (null != tableListToDisplay && tableListToDisplay.Count > t)
            {
                if (Setting.isEmpty && tableListToDisplay[t].noOfSeatsTaken == 0)
                {
                    count1++;
                }
                else if (Setting.isFull && tableListToDisplay[t].noOfSeatsTaken == tableListToDisplay[t].totNoOfSeats)
                {
                    count1++;
                }
                else if (tableListToDisplay[t].tournamentStarted)
                {
                    count1++;
                }
                else
                {
                    // Subtracting the skipped rows packs the visible rows with no gaps. For
                    // example, if row 0 is shown, row 1 is empty and hidden, and row 2 is shown,
                    // then row 2 gets tableIndex 1 and is drawn at y 56.
                    int tableIndex = t - count1;
                    commonButtonStyle.normal.textColor = Color.black;
                    commonButtonStyle.normal.background = rowBG;
                    yPos = (height + spaceBetweenTwoRow) * tableIndex;

                    // Only even visible positions get the row background, which gives alternating
                    // shading.
                    if (tableIndex % 2 == 0)
                    {
                        GUI.DrawTexture(new Rect(0, (height + spaceBetweenTwoRow) * tableIndex, width, height), rowBG);
                    }

                    xPos = 695;

                    // The join button is centred vertically in the 56-pixel row and uses the last
                    // label of the chosen array.
                    if (GUI.Button(new Rect(xPos, yPos + (height - redButtonNormal.height) / 2, redButtonNormal.width, redButtonNormal.height), getString(btnLabels[btnLabels.Length - 1], preferedLanguage), commonClickButtonStyle))
                    {

                        Sound.playCommonButtonClicked();

                        #region Table List
                        long amount = 0;

                        // The index stored is t, the position in the unfiltered list, so it points
                        // at the clicked table even when rows above it are hidden. If it is out of
                        // range it is reset to -1 and no join is sent.
                        actualTableIndex = t;

                        if (actualTableIndex < tableListToDisplay.Count && actualTableIndex > -1)
                        {
                            // A sit-n-go joins with its entry fee. A cash table joins with its
                            // minimum buy-in.
                            if (tableListToDisplay[actualTableIndex].isSitNgo)
                            {
                                amount = tableListToDisplay[actualTableIndex].entryFee;
                            }
                            else
                            {
                                amount = tableListToDisplay[actualTableIndex].minBuyIn;
                            }

                            joinTable(tableListToDisplay[actualTableIndex].tableId, tableListToDisplay[actualTableIndex].tableName, tableListToDisplay[actualTableIndex].tableNo, amount, tableListToDisplay[actualTableIndex].isSitNgo,null,tableListToDisplay[actualTableIndex].casinoNo);
                        }
                        else
                        {
                            actualTableIndex = -1;
                        }

                        #endregion
                    }

                    xPos = 20;
                    commonButtonStyle.normal.background = null;
                    commonButtonStyle.alignment = TextAnchor.MiddleLeft;

                    // The name is passed through limitName with 10 and then followed by the table
                    // number.
                    GUI.Label(new Rect(xPos, yPos, width1 - 10, height), limitName(tableListToDisplay[t].tableName, 10) + " " + tableListToDisplay[t].tableNo, commonButtonStyle);


                    xPos = 240;

                    // This column shows the big blind and the minimum buy-in, both shortened by
                    // formatTableListAmount.
                    GUI.Label(new Rect(xPos, yPos, width2, height), formatTableListAmount(tableListToDisplay[t].bigBlind) + "/" + formatTableListAmount(tableListToDisplay[t].minBuyIn), commonButtonStyle);
                    xPos = 460;

                    if (tableListToDisplay[t].isSitNgo)
                    {
                        GUI.Label(new Rect(xPos, yPos, width1, height), formatTableListAmount(tableListToDisplay[t].entryFee), commonButtonStyle);
                    }
                    else
                    {
                        GUI.Label(new Rect(xPos, yPos, width1, height), formatTableListAmount(tableListToDisplay[t].blindBetLimit) + "/" + formatTableListAmount(tableListToDisplay[t].potLimit), commonButtonStyle);
                    }

                    xPos = 640;
                    GUI.Label(new Rect(xPos, yPos, width3, height), tableListToDisplay[t].noOfSeatsTaken + "/" + tableListToDisplay[t].totNoOfSeats, commonButtonStyle);
                }
            }
            else
            {
                // This branch runs only when noOfRows is larger than the list, and it draws an
                // empty button for each missing row. DisplayTableListPopUp passes Count, so it
                // does not happen through that path.
                GUI.Button(new Rect(0, height * t, width, height), string.Empty, commonClickButtonStyle);//buttonStyle);
            }
        }
        commonButtonStyle.normal.background = null;

        GUI.EndScrollView();

        GUI.EndGroup();

        detectTouch(visibleWindow, (float)height + spaceBetweenTwoRow, 0.1f);
    }

    /// <summary>
    /// The text is used as the analytics parameter for the hide-full filter. It is read after the
    /// flag is toggled, so it reports the new state.
    /// </summary>
    string getIsFullString()
    {

        if (Setting.isFull)
        {
            return "Full";
        }

        return "Not Full";
    }

    string getIsEmptyString()
    {

        if (Setting.isEmpty)
        {
            return "Empty";
        }

        return "Not Empty";
    }


    /// <summary>
    /// This runs right after Setting.isEmpty flips, so the logged type is the new state. The event
    /// name is the current windowName followed by IS_EMPTY.
    /// </summary>
    void emptySeatFireFlurryEvent()
    {
        Dictionary<String, String> articleParams = new Dictionary<String, String>();

        articleParams.Add(FlurryEvent.TYPE, getIsEmptyString());
        FlurryEvent.logEventWithParameters(FlurryEvent.windowName + FlurryEvent.IS_EMPTY, articleParams);
    }

    void fullSeatFireFlurryEvent()
    {
        Dictionary<String, String> articleParams = new Dictionary<String, String>();

        articleParams.Add(FlurryEvent.TYPE, getIsFullString());
        FlurryEvent.logEventWithParameters(FlurryEvent.windowName + FlurryEvent.IS_FULL, articleParams);
    }

    /// <summary>
    /// The images are loaded lazily, when any one of the four textures is missing. Setting
    /// windowName here prefixes the analytics events fired while the list is drawn. The title and
    /// close button are drawn after the list, so they appear on top of it.
    /// </summary>
    public void DisplayTableListPopUp()
    {

        if (null == rowBG
            || null == heading
            || null == pokerSocialPopUpBG
            || null == checkFalse)
        {
            loadDisplayTableListImages();
        }


        commonBGTexture = commonLobbyBG;

        FlurryEvent.windowName = FlurryEvent.TABLE_LIST_SCREEN;

        // A null list skips the table area, but the title and close button are still drawn.
        List<Table> tableListToDisplay = getTableList();

        if (null != tableListToDisplay)
        {
            displayTableList(tableListToDisplay, tableListToDisplay.Count, scrollBarHeight, 0);
        }

        //title image
        int xPos = (SCREEN_WIDTH - titleText.width) / 2 - 5;
        int yPos = 35;

        commonButtonStyle.normal.textColor = Color.white;
        commonButtonStyle.fontSize = 24;

        commonButtonStyle.normal.background = null;
        commonButtonStyle.alignment = TextAnchor.MiddleLeft;

        GUI.DrawTexture(new Rect(xPos, yPos, titleText.width, titleText.height), titleText);

        GUI.Label(new Rect(xPos + 25, yPos, titleText.width, titleText.height), getString("TABLE LIST", preferedLanguage), commonButtonStyle);


        //close button
        commonClickButtonStyle.normal.background = closePopUpNormal;
        commonClickButtonStyle.active.background = closePopUpActive;
        // The close button is right-aligned in the title strip: the strip's right edge, minus the
        // button width, minus 10.
        xPos = (SCREEN_WIDTH + titleText.width) / 2 - closePopUpNormal.width - 10;
        yPos = 35;

        int difference = 10;

        if (GUI.Button(new Rect(xPos, yPos, closePopUpNormal.width, closePopUpNormal.height), string.Empty, commonClickButtonStyle))
        {
            onCloseTableList();
        }
        // An invisible button 10 pixels larger on each side enlarges the touch area around the
        // close button.
        if (GUI.Button(new Rect(xPos - difference, yPos - difference
                                , closePopUpNormal.width + (difference * 2), closePopUpNormal.height + (difference * 2)), string.Empty, new GUIStyle()))
        {
            onCloseTableList();
        }
    }

    /// <summary>
    /// The slider value is reset first. When a table is open, a "leave table" message is sent and
    /// the wait animation is shown. Otherwise the GUI goes back to the lobby method and the cached
    /// list is dropped.
    /// </summary>
    private void onCloseTableList()
    {
        FlurryEvent.onCloseClicked();

        Sound.playCloseButtonClicked();

        vSliderValue = 0;

        if (null != tableDetail)
        {
            Poller.sendMesg("leave table", null);

            waitAnimation();
        }
        else
        {
            currentGUIMethod = CreateLobbyUI;
            tableList = null;
        }
    }

    /// <summary>
    /// tableList is dereferenced without a null check, so this must only be called while tableList
    /// is set. The returned list itself may be null.
    /// </summary>
    public List<Table> getTableList()
    {

        if (isFastTable)
        {
            return tableList.fast;
        }

        return tableList.normal;
    }

    /// <summary>
    /// The selected and actual indices are reset because sorting changes row positions. List.Sort
    /// works in place on the list held by tableList, so the new order lasts. The name sort uses the
    /// default comparer, and a Sort value with no case leaves the list as it is.
    /// </summary>
    public void sortTable(Sort sortBy)
    {
        actualTableIndex = selectedTableIndex = -1;
        tables = getTableList();

        if (null == tables)
        {
            return ;
        }

        switch (sortBy)
        {
            case Sort.SORT_BY_NAME:

                tables.Sort();

                break;

            case Sort.SORT_BY_NO_OF_PLAYERS:
                SortByPlayer sbp = new SortByPlayer();

                tables.Sort(sbp);

                break;

            case Sort.SORT_BY_BUY_IN:

                SortByBuyIn sbm = new SortByBuyIn();
                tables.Sort(sbm);

                break;

            case Sort.SORT_BY_LIMIT:

                SortByLimit sbl = new SortByLimit();

                tables.Sort(sbl);

                break;

            case Sort.SORT_BY_FEE:

                SortByFee sbf = new SortByFee();
                tables.Sort( sbf);

                break;
        }
    }

    /// <summary>
    /// The integer divisions make each test the same as amount &gt;= 1e9, 1e6 or 1e3. The value is
    /// formatted with two decimals plus a suffix, and ".00" is removed: 2,000 becomes "2K", and
    /// 3,000,000 becomes "3M". Values below 1,000, including negative ones, are returned as plain
    /// digits.
    /// </summary>
    public string formatTableListAmount(long amount)
    {
        if (amount / 1000000000 >= 1)
        {
            return (amount / 1000000000.00).ToString("0.#0B").Replace(".00", string.Empty);
        }

        if (amount / 1000000 >= 1)
        {
            return (amount / 1000000.00).ToString("0.#0M").Replace(".00", string.Empty);
        }

        if (amount / 1000 >= 1)
        {
            return (amount / 1000.00).ToString("0.#0K").Replace(".00", string.Empty);
        }

        return amount + "";
    }

    private void TakeSeatPopUp()
    {
        // The popup images are loaded on every call before drawing.
        loadTakeSeatPopUpImages();

        int xPos = 0, yPos = 0;

        int temp = 355;
        int boardWidth = temp, boardHeight = temp;

        long currentChipValue, endChipValue;
        long maxChips = tableDetail.table.maxBuyIn;

        // The amount is the minimum buy-in plus progress times the range, and the cast truncates
        // it. With a minimum of 1,000, a maximum of 5,000 and progress 0.25, the amount is 1,000 +
        // 1,000 = 2,000. progress is set at the end of the previous pass, so the amount trails the
        // thumb by one GUI pass.
        endChipValue = maxChips - tableDetail.table.minBuyIn;
        currentChipValue = (tableDetail.table.minBuyIn) + (long)(progress * endChipValue);

        commonButtonStyle.alignment = TextAnchor.MiddleCenter;

        commonButtonStyle.normal.textColor = Color.white;

        commonButtonStyle.fontSize = 26;

        // The board is a fixed 355x355 group, centred horizontally and placed 10 pixels above the
        // logo's bottom edge.
        GUI.BeginGroup(new Rect((SCREEN_WIDTH - boardWidth) / 2, logoImage.height - 10, boardWidth, boardHeight));

        GUI.DrawTexture(new Rect(xPos, yPos, boardWidth, boardHeight), whiteBoard);

        commonButtonStyle.normal.background = buyInAmount;

        yPos = 40;

        GUI.Label(new Rect((boardWidth - buyInAmount.width) / 2, yPos, buyInAmount.width, buyInAmount.height), toCommaSeparatedFormat(currentChipValue), commonButtonStyle);

        yPos = 130;

        GUI.DrawTexture(new Rect((boardWidth - bottomBar.width) / 2, yPos, bottomBar.width, bottomBar.height), bottomBar);

        yPos += (bottomBar.height - progressBarBGTexture.height)/ 2;

        xPos = (boardWidth - progressBarBGTexture.width) / 2;

        GUI.DrawTexture(new Rect(xPos, yPos, progressBarBGTexture.width, progressBarBGTexture.height), progressBarBGTexture);

        // A clip group progress times the bar width wide shows only that part of the full-width
        // foreground texture, which draws the fill level.
        GUI.BeginGroup(new Rect(xPos, yPos, progressBarBGTexture.width * (float)progress, progressBarBGTexture.height));

        GUI.DrawTexture(new Rect(0, 0, progressBarBGTexture.width, progressBarBGTexture.height), progressBarFGTexture);

        GUI.EndGroup();


        commonClickButtonStyle.normal.background = redButtonNormal;
        commonClickButtonStyle.active.background = redButtonActive;

        int btnWidth = redButtonNormal.width;
        int btnHeight = redButtonNormal.height;

        xPos = (boardWidth - btnWidth) / 2;
        yPos = 250;

        commonClickButtonStyle.fontSize = 24;
        commonClickButtonStyle.normal.textColor = Color.white;
        commonClickButtonStyle.active.textColor = Color.white;
        // Pressing the Enter key, as reported by getEnterKey, does the same as clicking OK: it
        // takes the seat with the amount shown this pass.
        if (getEnterKey() || GUI.Button(new Rect(xPos, yPos, btnWidth, btnHeight), getString("OK", preferedLanguage), commonClickButtonStyle))
        {
            takeSeat(currentChipValue);
            Sound.playCommonButtonClicked();
        }

        GUI.EndGroup();

        //log image
        boardWidth = logoImage.width + 20;
        xPos = (SCREEN_WIDTH - boardWidth) / 2 - 5;
        yPos = 0;

        commonButtonStyle.alignment = TextAnchor.MiddleLeft;
        commonButtonStyle.normal.textColor = Color.white;
        commonButtonStyle.fontSize = 26;
        GUI.DrawTexture(new Rect(xPos, yPos, boardWidth, logoImage.height), logoImage);

        commonButtonStyle.normal.background = null;
        GUI.Label(new Rect(xPos + 15, yPos, boardWidth, logoImage.height), getString("ADD CHIPS", preferedLanguage), commonButtonStyle);

        //close button
        commonClickButtonStyle.normal.background = closePopUpNormal;
        commonClickButtonStyle.active.background = closePopUpActive;
        // The close button sits at the right edge of the logo strip and is centred vertically on
        // it, 4 pixels higher.
        xPos = (SCREEN_WIDTH + boardWidth) / 2 - closePopUpNormal.width;
        yPos = yPos + (logoImage.height - closePopUpNormal.height) / 2 - 4;

        int difference = 10;
        if (GUI.Button(new Rect(xPos, yPos, closePopUpNormal.width, closePopUpNormal.height), string.Empty, commonClickButtonStyle))
        {
            onCloseTakeSeatPopUp();

            Sound.playCloseButtonClicked();
        }
        // This invisible button adds 10 pixels on every side to the close button's hit area.
        if (GUI.Button(new Rect(xPos - difference, yPos - difference,
                                closePopUpNormal.width + (difference * 2), closePopUpNormal.height + (difference * 2)), string.Empty, GUIStyle.none))
        {
            onCloseTakeSeatPopUp();

            Sound.playCloseButtonClicked();
        }

        commonClickButtonStyle.normal.background = whiteTabBtnNormal;
        commonClickButtonStyle.active.background = whiteTabBtnActive;

        // The thumb is clamped to the range from minPos.x to minPos.x plus the bar width before it
        // is drawn and dragged. The progress computed after dragButton can fall outside 0 to 1 for
        // one pass, until the next clamp.
        if (playerPositionRect.x < minPos.x)
        {
            playerPositionRect.x = minPos.x;
        }
        else if (playerPositionRect.x > minPos.x + progressBarBGTexture.width)
        {
            playerPositionRect.x = minPos.x + progressBarBGTexture.width;
        }
        // The thumb is drawn outside the board group, so minPos is in screen coordinates. It is
        // drawn 10 pixels right of its hit rectangle.
        GUI.Button(new Rect(playerPositionRect.x+10, minPos.y, whiteTabBtnNormal.width, whiteTabBtnNormal.height), string.Empty, commonClickButtonStyle);
        dragButton();

        // progress is the thumb's offset divided by the bar width. With a 200-wide bar and the
        // thumb 50 pixels past minPos.x, progress is 0.25.
        progress = (playerPositionRect.x - minPos.x) / progressBarBGTexture.width;
    }

    /// <summary>
    /// Sets progress back to 0 and puts the thumb at the start of the bar. Its 60x60 hit rectangle
    /// is raised 10 pixels above minPos.y.
    /// </summary>
    private void initDragThumb(int xPos, int yPos)
    {
        progress = 0;

        minPos = new Vector2(xPos,yPos);

        // initializing the players chips position
        playerPositionRect = new Rect( minPos.x, minPos.y - 10, 60, 60);
    }

    /// <summary>
    /// Keeps the current progress and puts the thumb at width * progress past the new origin, so a
    /// layout change keeps the chosen amount.
    /// </summary>
    private void initDragThumb(int xPos, int yPos,int width)
    {
        minPos = new Vector2(xPos, yPos);

        playerPositionRect = new Rect(minPos.x + (float)(width * progress), minPos.y - 10, 60, 60);
    }

    private void dragButton()
    {
        // The mouse position is scaled into the fixed SCREEN_WIDTH by SCREEN_HEIGHT space. Y is
        // flipped because Input.mousePosition starts at the bottom-left while GUI coordinates
        // start at the top-left. With a 1920-wide screen and SCREEN_WIDTH 960, a mouse x of 960
        // maps to 480.
        Vector2 currentPos = new Vector2(Input.mousePosition.x * ((float)SCREEN_WIDTH / (float)Screen.width),
            (Screen.height - Input.mousePosition.y) * ((float)SCREEN_HEIGHT / (float)Screen.height));

        // Checks if player thumb is selected and draging
        if ((currentDrag.sqrMagnitude != 0) || playerPositionRect.Contains(currentPos))
        {
            // A non-zero currentDrag marks a drag in progress, so dragging continues after the
            // pointer leaves the thumb. A press stores the start point, holding the button moves
            // the thumb by the change in x, and releasing sets currentDrag back to zero. A press
            // exactly at (0,0) would read as no drag.
            if (Input.GetMouseButtonDown(0))
            {
                currentDrag = currentPos;
            }
            else if (Input.GetMouseButton(0))
            {
                playerPositionRect.x += currentPos.x - currentDrag.x;
                currentDrag = currentPos;
            }
            else
            {
                currentDrag.x = 0;
                currentDrag.y = 0;
            }
        }
    }

    /// <summary>
    /// When isChipsOnTableZero is true, the wait animation starts and a "leave seat" message is
    /// sent. The popup flag is cleared in every case.
    /// </summary>
    private void onCloseTakeSeatPopUp()
    {
        if (isChipsOnTableZero)
        {
            waitAnimation();
            Poller.sendMesg("leave seat", null);
        }

        isTakeSeatPopUp = false;
    }
}
