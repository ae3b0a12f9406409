/*
 * Runs the play-item selection window: four item buttons filled from the static INFO list and
 * three slots the player fills by clicking them. ITEM_SLOT holds the sprite name placed in each
 * slot, with an empty string for a free slot. Clicking an item either removes it from its slot or
 * puts it in the first free one, and the slot view and total cost are redrawn after each change.
 * The total is found by stripping the sprite prefix and looking the item up in INFO.
 * EnableWindow(true) resets the slots and either requests the item list from the server or fills
 * the buttons from INFO, and GetSlotItemInfo lets other code read the chosen items.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MainHomeSelectItem : MonoBehaviour 
{
    /// <summary>
    /// Instance is set in Awake so other code can reach this window. INFO holds the play-item list;
    /// when it is still null on opening, a server request is made instead of filling the buttons.
    /// </summary>
    public static MainHomeSelectItem Instance;
    public static R_INFO_PLAYITEMREQ INFO;
    
    public UILabel          ulTitle;
    public UISprite         usTitle;
    public UILabel          ulTotalGold;
    public UISprite         usTotalGold;
    
    public UISprite[]       usSlotItems;
    public UISprite[]       usGameItems;
    public UISprite[]       usGameItemFocus;
    public UILabel[]        ulGameItemCost;
    public UILabel          ulItemInfo;

    /// <summary>
    /// Records the last value passed to EnableWindow and is reported by isFocus.
    /// </summary>
    bool bFocusActive;

    /// <summary>
    /// One sprite name per slot, with an empty string for a free slot. The list is only created by
    /// EnableWindow(true), so the slot methods need the window opened first.
    /// </summary>
    List<string> ITEM_SLOT;

    void Awake()
    {
        Instance    = this;
    }

    void Start()
    {
        SetUIText();
        for (int i=0; i<4; ++i)
            usGameItemFocus[i].enabled = false;
        EnableWindow(false);
    }

    void SetUIText()
    {
        // Only English and Vietnamese choose a title sprite; other languages keep the prefab's
        // sprite.
        if (gPTBuffer.curLanguage == LANGUAGE.ENGLISH)
            usTitle.spriteName = "t_item_en";
        else if (gPTBuffer.curLanguage == LANGUAGE.VIETNAM)
            usTitle.spriteName = "t_item_vn";
        usTitle.MakePixelPerfect();
        
        ulTitle.text        = LTEXTUI.get(LTEXTUIIDX.MAINHOME_ITEM_TITLE);
    }

    void UpdateSlot()
    {
        // An empty or missing slot shows "item_back". The total cost is recomputed after every
        // redraw.
        for (int i=0; i<3; ++i)
        {
            if (i < ITEM_SLOT.Count)
            {
                if (ITEM_SLOT[i].Length > 0)
                {
                    usSlotItems[i].spriteName = ITEM_SLOT[i];
                }
                else
                {
                    usSlotItems[i].spriteName = "item_back";
                }
            }
            else
            {
                usSlotItems[i].spriteName = "item_back";
            }
        }
        SetTotalGold();
    }

    int GetEmptySlot()
    {
        // Returns the lowest free slot index, or -1 when all three slots are filled.
        for (int i=0; i<3; ++i)
        {
            if (i < ITEM_SLOT.Count)
            {
                if (ITEM_SLOT[i].Length == 0)
                {
                    return i;
                }
            }
        }
        return -1;
    }

    stINFO_PLAYITEM FindItem(string name)
    {
        // Matches on szITEMNAME in INFO. Null or empty names return null, so empty slots add
        // nothing to the total.
        if (name == null)        return null;
        if (name.Length == 0)    return null;

        for (int i=0; i<INFO.lPLAYITEMLIST.Count; ++i)
        {
            if (INFO.lPLAYITEMLIST[i].szITEMNAME.Equals(name))
            {
                return INFO.lPLAYITEMLIST[i];
            }
        }
        return null;
    }

    string ConvertSpriteNameToItemName(string spriteName)
    {
        // Drops the first five characters, the "item_" prefix that UpdateItems puts on each sprite
        // name. Example: "item_abc" becomes "abc". Any name shorter than 6 characters gives an
        // empty string.
        if (spriteName.Length < 5)
            return String.Empty;
        string ret = String.Empty;
        for (int i=5; i<spriteName.Length; ++i)
        {
            ret += spriteName[i];
        }
        return ret;
    }

    // spritename
    int FineSlotItem(string name)
    {
        // Returns the slot that holds this sprite name, or -1. SetPlayItemToSlot checks this
        // first, so a name ends up in at most one slot.
        for (int i=0; i<3; ++i)
        {
            if (i < ITEM_SLOT.Count)
            {
                if (ITEM_SLOT[i].Equals(name))
                {
                    return i;
                }
            }
            else
            {
                break;
            }
        }
        return -1;
    }
    
    int FindGameItem(string name)
    {
        // Maps a sprite name back to its item button index, 0 to 3, or returns -1.
        for (int i=0; i<4; ++i)
        {
            if (usGameItems[i].spriteName.Equals(name))
            {
                return i;
            }
        }
        return -1;
    }

    void SetPlayItemToSlot(int nInx)
    {
        // Puts item nInx into the first free slot. Skips this when the slots are full, the button
        // shows no item, or the item is already in a slot.
        int oldInx = GetEmptySlot();
        if (oldInx == -1)
            return;
        if (usGameItems[nInx].spriteName.Equals("item_back"))
            return;
        
        int foundInx = FineSlotItem(usGameItems[nInx].spriteName);
        if (foundInx == -1)
        {
            ITEM_SLOT[oldInx] = usGameItems[nInx].spriteName;
            UpdateSlot();
        }
    }

    void SetTotalGold()
    {
        int total = 0;
        // Adds up nCONSUMEVALUE for each slotted item that FindItem resolves.
        for (int i=0; i<3; ++i)
        {
            if (i < ITEM_SLOT.Count)
            {
                // slot item name 바꿔주기
                stINFO_PLAYITEM found = FindItem(ConvertSpriteNameToItemName(ITEM_SLOT[i]));
                if (found != null)
                    total += found.nCONSUMEVALUE;
            }
        }
        ulTotalGold.text = ""+LTEXTUI.get(LTEXTUIIDX.MAINHOME_I_TOTAL) + " : "+gPTBuffer.GetMoneyString(total);
        
        // Places the coin icon to the left of the centered total label, at half the label's scaled
        // width plus a gap of 14. Example: a relative width of 6 at scale 20 gives 60, so x is
        // -74.
        float width = ulTotalGold.relativeSize.x*ulTotalGold.transform.localScale.x/2f;
        LogicHelper.SetXtoLocalPosition(usTotalGold.transform, -(width+14f));
    }

    void SetSelectedItem(int index, bool bSelected) 
    {
        usGameItemFocus[index].enabled = bSelected;
    }

    void OnSlot_0()
    {
        // Empties slot 0 and clears the focus on the item button that matched it. The Count check
        // passes whenever ITEM_SLOT has been created.
        if (ITEM_SLOT.Count > 0)
        {
            int unselect = FindGameItem(ITEM_SLOT[0]);
            if (unselect != -1)
            {
                SetSelectedItem(unselect, false);
            }

            ITEM_SLOT[0] = String.Empty;
            UpdateSlot();
        }
    }
    void OnSlot_1()
    {
        if (ITEM_SLOT.Count > 0)
        {
            // Same as OnSlot_0, for slot 1.
            int unselect = FindGameItem(ITEM_SLOT[1]);
            if (unselect != -1)
            {
                SetSelectedItem(unselect, false);
            }

            ITEM_SLOT[1] = String.Empty;
            UpdateSlot();
        }
    }
    void OnSlot_2()
    {
        if (ITEM_SLOT.Count > 0)
        {
            // Same as OnSlot_0, for slot 2.
            int unselect = FindGameItem(ITEM_SLOT[2]);
            if (unselect != -1)
            {
                SetSelectedItem(unselect, false);
            }

            ITEM_SLOT[2] = String.Empty;
            UpdateSlot();
        }
    }

    void OnSelItem_0()
    {
        // Clicking an item toggles it. If it is already in a slot, that slot is emptied and its
        // focus cleared; otherwise it fills the first free slot and gains focus. Needs exactly
        // four items in INFO.
        if (INFO.lPLAYITEMLIST.Count != 4)
        {
            Debug.Log("MainHomeSelectItem:UpdateItems, #ERROR PlayItem count="+INFO.lPLAYITEMLIST.Count);
            return;
        }
        
        ulItemInfo.text = INFO.lPLAYITEMLIST[0].szITEMFUNC;

        int foundInx = FineSlotItem(usGameItems[0].spriteName);

        if (foundInx != -1)
        {
            if (foundInx == 0) OnSlot_0();
            else if (foundInx == 1) OnSlot_1();
            else if (foundInx == 2) OnSlot_2();

            SetSelectedItem(0, false);
        }
        else
        {
            if (GetEmptySlot() != -1)
            {
                SetPlayItemToSlot(0);
                SetSelectedItem(0, true);
            }
        }
    }
    void OnSelItem_1()
    {
        // Same toggle as OnSelItem_0, for item 1.
        if (INFO.lPLAYITEMLIST.Count != 4)
        {
            Debug.Log("MainHomeSelectItem:UpdateItems, #ERROR PlayItem count="+INFO.lPLAYITEMLIST.Count);
            return;
        }
        
        ulItemInfo.text = INFO.lPLAYITEMLIST[1].szITEMFUNC;

        int foundInx = FineSlotItem(usGameItems[1].spriteName);

        if (foundInx != -1)
        {
            if (foundInx == 0) OnSlot_0();
            else if (foundInx == 1) OnSlot_1();
            else if (foundInx == 2) OnSlot_2();

            SetSelectedItem(1, false);
        }
        else
        {
            if (GetEmptySlot() != -1)
            {
                SetPlayItemToSlot(1);
                SetSelectedItem(1, true);
            }
        }
    }
    void OnSelItem_2()
    {
        // Same toggle as OnSelItem_0, for item 2.
        if (INFO.lPLAYITEMLIST.Count != 4)
        {
            Debug.Log("MainHomeSelectItem:UpdateItems, #ERROR PlayItem count="+INFO.lPLAYITEMLIST.Count);
            return;
        }
        
        ulItemInfo.text = INFO.lPLAYITEMLIST[2].szITEMFUNC;

        int foundInx = FineSlotItem(usGameItems[2].spriteName);

        if (foundInx != -1)
        {
            if (foundInx == 0) OnSlot_0();
            else if (foundInx == 1) OnSlot_1();
            else if (foundInx == 2) OnSlot_2();
            
            SetSelectedItem(2, false);
        }
        else
        {
            if (GetEmptySlot() != -1)
            {
                SetPlayItemToSlot(2);
                SetSelectedItem(2, true);
            }
        }
    }
    void OnSelItem_3()
    {
        // Same toggle as OnSelItem_0, for item 3.
        if (INFO.lPLAYITEMLIST.Count != 4)
        {
            Debug.Log("MainHomeSelectItem:UpdateItems, #ERROR PlayItem count="+INFO.lPLAYITEMLIST.Count);
            return;
        }
        
        ulItemInfo.text = INFO.lPLAYITEMLIST[3].szITEMFUNC;
        
        int foundInx = FineSlotItem(usGameItems[3].spriteName);

        if (foundInx != -1)
        {
            if (foundInx == 0) OnSlot_0();
            else if (foundInx == 1) OnSlot_1();
            else if (foundInx == 2) OnSlot_2();

            SetSelectedItem(3, false);
        }
        else
        {
            if (GetEmptySlot() != -1)
            {
                SetPlayItemToSlot(3);
                SetSelectedItem(3, true);
            }
        }
    }
    

    public void EnableWindow(bool onOff)
    {
        bFocusActive = onOff;
        
        gameObject.SetActive(onOff);
        // Opening the window resets all three slots to empty and clears every focus, so earlier
        // choices are not kept.
        if (onOff)
        {
            ITEM_SLOT = new List<string>();
            ITEM_SLOT.Add(String.Empty);
            ITEM_SLOT.Add(String.Empty);
            ITEM_SLOT.Add(String.Empty);

            for (int i=0; i<4; ++i)
                usGameItemFocus[i].enabled = false;
            UpdateSlot();
            ulItemInfo.text = String.Empty;

            // With INFO null, asks the server for the list through PP_PlayItemReq; otherwise fills
            // the buttons from INFO at once.
            if (INFO == null)
            {
                MainHomeSocketProcess.Instance.PP_PlayItemReq();
            }
            else
            {
                UpdateItems();
            }
        }
    }

    public bool isFocus()
    {
        return bFocusActive;
    }

    public void UpdateItems()
    {
        ulItemInfo.text = LTEXTMSG.get(LTEXTMSGIDX.GAME_ITEM_DEFAULT);
        
        if (INFO.lPLAYITEMLIST.Count != 4)
        {
            Debug.Log("MainHomeSelectItem:UpdateItems, #ERROR PlayItem count="+INFO.lPLAYITEMLIST.Count);
            return;
        }
        else
        {
            for (int i=0; i<4; ++i)
            {
                // The sprite name is "item_" plus szITEMNAME, which ConvertSpriteNameToItemName
                // strips off again for lookups.
                usGameItems[i].spriteName = "item_" + INFO.lPLAYITEMLIST[i].szITEMNAME;
                ulGameItemCost[i].text = gPTBuffer.GetMoneyString(INFO.lPLAYITEMLIST[i].nCONSUMEVALUE);

                // Overwrites each item's szITEMFUNC with a localized description chosen by index;
                // OnSelItem_N shows it.
                if(i == 0)
                {
                    INFO.lPLAYITEMLIST[0].szITEMFUNC = LTEXTMSG.get(LTEXTMSGIDX.GAME_ITEM_INFO_1);
                }
                else if(i == 1)
                {
                    INFO.lPLAYITEMLIST[1].szITEMFUNC = LTEXTMSG.get(LTEXTMSGIDX.GAME_ITEM_INFO_2);
                }
                else if(i == 2)
                {
                    INFO.lPLAYITEMLIST[2].szITEMFUNC = LTEXTMSG.get(LTEXTMSGIDX.GAME_ITEM_INFO_3);
                }
                else if(i == 3)
                {
                    INFO.lPLAYITEMLIST[3].szITEMFUNC = LTEXTMSG.get(LTEXTMSGIDX.GAME_ITEM_INFO_4);
                }
            }
        }
    }

    public stINFO_PLAYITEM GetSlotItemInfo(int nSlot)
    {
        // Returns the item data for slot 0 to 2, or null for an index out of range or an empty
        // slot.
        if (nSlot < 0 || nSlot > 2)
        {
            Debug.Log("MainHomeSelectItem:GetSlotItemInfo, #ERROR nSlot="+nSlot);
            return null;
        }
        return FindItem(ConvertSpriteNameToItemName(ITEM_SLOT[nSlot]));
    }
}
