/*
 * Runs an in-game shop that keeps a coin balance, upgrade levels, bomb chances and stacks of
 * sellable items in PlayerPrefs. Start loads all of them once and fills the sell labels in the
 * stored language. FixedUpdate then redraws the balance and bomb prices, lights the level pips of
 * whichever panel is active, and enables the rocket and Moses buy buttons by balance and level
 * cap. The public button handlers buy one level or sell a whole stack, change the fields in memory
 * and write them straight back to PlayerPrefs, so the next FixedUpdate shows the result.
 * buyRockets and buyBombs set currentIsRocket, which picks the panel FixedUpdate refreshes.
 */
using UnityEngine;
using UnityEngine.UI;

public class Store : MonoBehaviour {
    //permanent addition for one upgrade
        private int moneyAll; //actual amount of avaliable money

        /// <summary>
        /// Rocket levels: damage is capped at 6, bonus and timer at 4, and clCount (the Moses
        /// level) at 3, both in the buy handlers and in the button checks in FixedUpdate.
        /// </summary>
        int rdCount; //count of every upgrade bought
        int rtCount;
        int rbCount;
        int clCount;

        /// <summary>
        /// Bomb levels run from 0 to 4; the level picks a fixed price in FixedUpdate and a price
        /// tier in the matching buy handler.
        /// </summary>
        int bdamCount;
        int bdeathCount;
        int bfCount;
        /// <summary>
        /// These are running sums saved as floats. Each bomb damage or frozen level adds 0.05 and
        /// each death level adds 0.025, so four levels add 0.2 or 0.1 to the loaded value.
        /// </summary>
        float ChanceDeath; //current chance of death bomb 
        float ChanceDouble;
        float ChanceFrozen;
     

        //edit in FixedUpdate() as a shop was opened
        public Text moneyDisplay; //display for amount of money avaliable

        public Text bdamText;
        public Text bfText;
        public Text bdeathText;

    

         public GameObject buyDamage; //buy buttom if can buy it
         public GameObject buyBonus;
         public GameObject buyTimer;

         public GameObject buyBombDam;
         public GameObject buyBombDeath;
         public GameObject buyBombFrozen;

        //to control which upgrades can be bought with needed amount of money
        public GameObject shopRockets;
        public GameObject shopBombs;
        public GameObject shopOther;

        public GameObject MosesButton;

        /// <summary>
        /// Set by buyRockets and buyBombs. FixedUpdate refreshes the rocket panel only while this
        /// is true and the bomb panel only while it is false, even if both panel objects are
        /// active.
        /// </summary>
        public bool currentIsRocket; //where shop will search upgrades of Bomb or Rocket

        //variables for prices
        int bdamPrice;
        int bdeathPrice;
        int bfPrice;

        //button condition for visible
        public GameObject buyBombsUI;
        public GameObject buyRocketsUI;
        public GameObject ShopUI;

        //sell items 
        int sellItem1;
        int sellItem2;
        int sellItem3;
        int sellItem4;

        public GameObject siButton1;
        public GameObject siButton2;
        public GameObject siButton3;
        public GameObject siButton4;
        public Text sellItem1Text;
        public Text sellItem2Text;
        public Text sellItem3Text;
        public Text sellItem4Text;

    /// <summary>
    /// Compared only against "RUS"; any other stored value selects the English texts.
    /// </summary>
    private string language;

    /// <summary>
    /// Lets the Moses panel refresh once per opening. FixedUpdate clears it after refreshing, and
    /// it is set again while the panel is inactive, after a Moses purchase, or by sbros.
    /// </summary>
    bool checkMosesUpdate = true;
	// Use this for initialization
	void Start () {
        
        // Starts on the rocket side, so FixedUpdate ignores the bomb panel until buyBombs is
        // called.
        currentIsRocket = true; //value that shop is opened and open rockets ui

        // PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install the balance, every
        // level and every stack start at zero.
        moneyAll=PlayerPrefs.GetInt("moneyAll"); //taking money from memory

        language = PlayerPrefs.GetString("language");

        sellItem1 = PlayerPrefs.GetInt("sellItem1");       
        sellItem2 = PlayerPrefs.GetInt("sellItem2");
        sellItem3 = PlayerPrefs.GetInt("sellItem3");
        sellItem4 = PlayerPrefs.GetInt("sellItem4");

        Debug.Log(language);






        // Each sell label shows the stack size and its total value. For example, 3 items of the
        // first kind read x3 and 225 (3 * 75). A stack of zero or less shows the nothing-to-sell
        // text and disables its button.
        if (sellItem1 > 0)
              {
            if (language == "RUS")
            {
                sellItem1Text.text = "x"+sellItem1.ToString() + " Продать за " + (sellItem1 * 75).ToString();
            }
            else
            sellItem1Text.text = "x" + sellItem1.ToString() + " Sell to earn " + (sellItem1 * 75).ToString();
        }

          else
              {
            if (language == "RUS")
            {
                sellItem1Text.text = "Пока продавать нечего";
            }
            else
            sellItem1Text.text = "Nothing to sell";
            siButton1.GetComponent<Button>().interactable = false;
              }

        //next sell item
        if (sellItem2 > 0)
        {
            // Second stack is valued at 50 coins per item, so 2 items give 100.
            if (language == "RUS")
            {
                sellItem2Text.text = "x" + sellItem2.ToString() + " Продать за " + (sellItem2 * 50).ToString();
            }
            else
            sellItem2Text.text = "x" + sellItem2.ToString() + " Sell to earn " + (sellItem2 * 50).ToString();
        }

        else
        {
            if (language == "RUS")
            {
                sellItem2Text.text = "Пока продавать нечего";
            }
            else
                sellItem2Text.text = "Nothing to sell";
            siButton2.GetComponent<Button>().interactable = false;
        }

        //next sell item
        if (sellItem3 > 0)
        {
            // Third stack is valued at 25 coins per item, so 4 items give 100.
            if (language == "RUS")
            {
                sellItem3Text.text = "x" + sellItem3.ToString() + " Продать за " + (sellItem3 * 25).ToString();
            }
            else
            sellItem3Text.text = "x" + sellItem3.ToString() + " Sell to earn " + (sellItem3 * 25).ToString();
        }

        else
        {
            if (language == "RUS")
            {
                sellItem3Text.text = "Пока продавать нечего";
            }
            else
                sellItem3Text.text = "Nothing to sell";
            siButton3.GetComponent<Button>().interactable = false;
        }

        //next sell item
        if (sellItem4 > 0)
        {
            // Fourth stack is valued at 10 coins per item, so 5 items give 50.
            if (language == "RUS")
            {
                sellItem4Text.text = "x" + sellItem4.ToString() + " Продать за " + (sellItem4 * 10).ToString();
            }
            else
            sellItem4Text.text = "x" + sellItem4.ToString() + " Sell to earn "+(sellItem4*10).ToString();
        }

        else
        {
            if (language == "RUS")
            {
                sellItem4Text.text = "Пока продавать нечего";
            }
            else
                sellItem4Text.text = "Nothing to sell";
            siButton4.GetComponent<Button>().interactable = false;
        }
        //taking information about bought upgrades
        rdCount=PlayerPrefs.GetInt("rdCount");
        rtCount= PlayerPrefs.GetInt("rtCount");
        rbCount= PlayerPrefs.GetInt("rbCount");
        clCount= PlayerPrefs.GetInt("clCount");

        ChanceDeath = PlayerPrefs.GetFloat("ChanceDeath");
        ChanceDouble = PlayerPrefs.GetFloat("ChanceDouble");
        ChanceFrozen = PlayerPrefs.GetFloat("ChanceFrozen");

        bdamCount=PlayerPrefs.GetInt("bdamCount");
        bdeathCount = PlayerPrefs.GetInt("bdeathCount");
        bfCount = PlayerPrefs.GetInt("bfCount");


        // Rocket damage is treated as starting at level 1, so its first pip is lit and five
        // purchases reach the cap of 6. The raised value is saved only once buyRocketDamage writes
        // rdCount.
        if (rdCount == 0)
        {
            rdCount = 1;
        }
    }

    /// <summary>
    /// Runs on every physics step, so while the scene is open the labels, pips and buttons are
    /// rewritten again and again. Each tag looked up below must be on an object in the scene while
    /// its panel is active, because the FindWithTag result is used directly.
    /// </summary>
    void FixedUpdate () {
        moneyDisplay.text = moneyAll.ToString(); //show money

        // Price labels are written whichever panel is open, using the price the bomb branch
        // computed last; from level 4 on the label shows Full instead.
        if (bdamCount < 4) //do not show price if upgrade is bought already
            bdamText.text = bdamPrice.ToString();
        else
            bdamText.text = "Full";

        if (bfCount < 4)
            bfText.text = bfPrice.ToString();
        else
            bfText.text = "Full";

        if (bdeathCount < 4)
            bdeathText.text = bdeathPrice.ToString();
        else
            bdeathText.text = "Full";


        //menu other
        if (shopOther.activeInHierarchy && checkMosesUpdate)
        {
            // Cleared first so the button state and pips below are set once per opening rather
            // than on every step.
            checkMosesUpdate = false;

            // Enabled only with at least 500 coins and fewer than 3 levels, the same test buyMoses
            // applies.
            if (moneyAll < 500 || clCount >= 3)
                MosesButton.GetComponent<Button>().interactable = false;
            else
                MosesButton.GetComponent<Button>().interactable = true;

            // Lights pips up to the current level. Level 0 matches no branch, so the pips keep
            // whatever state the scene gave them.
            if (clCount == 1)
            {
                GameObject.FindWithTag("clCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("clCount2").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("clCount3").GetComponent<Image>().enabled = false;
            } else if (clCount == 2)
            {
                GameObject.FindWithTag("clCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("clCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("clCount3").GetComponent<Image>().enabled = false;
            } else if (clCount == 3)
            {
                GameObject.FindWithTag("clCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("clCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("clCount3").GetComponent<Image>().enabled = true;
            }
                
        }
        // Closing the panel arms the check again, so coins earned elsewhere count when it reopens.
        else if (!shopOther.activeInHierarchy)
            checkMosesUpdate = true;
        //menu rockets
        if (shopRockets.activeInHierarchy && currentIsRocket == true)
        {
            // Each button needs the balance to cover its price (100, 150 or 200) and the level to
            // be under its cap. The test repeats every step, so the buttons follow the balance
            // right after a purchase or sale.
            if (moneyAll < 100 || rdCount >= 6)
                buyDamage.GetComponent<Button>().interactable = false;
            else
                buyDamage.GetComponent<Button>().interactable = true;
            if (moneyAll < 150 || rbCount >= 4)
                buyBonus.GetComponent<Button>().interactable = false;
            else
                buyBonus.GetComponent<Button>().interactable = true;
            if (moneyAll < 200 || rtCount >= 4)
                buyTimer.GetComponent<Button>().interactable = false;
            else
                buyTimer.GetComponent<Button>().interactable = true;

            // With rdCount at 3, pips 1 to 3 are on and 4 to 6 are off. Level 0 has no branch here
            // because Start raises it to 1.
            if (rdCount == 1)
            {
                GameObject.FindWithTag("rdCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount2").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rdCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rdCount4").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rdCount5").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rdCount6").GetComponent<Image>().enabled = false;
            } else if (rdCount == 2)
            {
                GameObject.FindWithTag("rdCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rdCount4").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rdCount5").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rdCount6").GetComponent<Image>().enabled = false;
            } else if (rdCount == 3)
            {
                GameObject.FindWithTag("rdCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount3").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount4").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rdCount5").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rdCount6").GetComponent<Image>().enabled = false;
            } else if (rdCount == 4)
            {
                GameObject.FindWithTag("rdCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount3").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount4").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount5").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rdCount6").GetComponent<Image>().enabled = false;
            } else if (rdCount == 5)
            {
                GameObject.FindWithTag("rdCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount3").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount4").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount5").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount6").GetComponent<Image>().enabled = false;
            } else if (rdCount == 6)
            {
                GameObject.FindWithTag("rdCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount3").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount4").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount5").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rdCount6").GetComponent<Image>().enabled = true;
            }
        
            // Timer pips cover levels 0 to 4; at 0 all four are hidden.
            if(rtCount==0)
            {
                GameObject.FindWithTag("rtCount1").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rtCount2").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rtCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rtCount4").GetComponent<Image>().enabled = false;
            } else if (rtCount == 1)
            {
                GameObject.FindWithTag("rtCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rtCount2").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rtCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rtCount4").GetComponent<Image>().enabled = false;
            } else if (rtCount == 2)
            {
                GameObject.FindWithTag("rtCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rtCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rtCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rtCount4").GetComponent<Image>().enabled = false;
            } else if (rtCount == 3)
            {
                GameObject.FindWithTag("rtCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rtCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rtCount3").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rtCount4").GetComponent<Image>().enabled = false;
            } else if (rtCount == 4)
            {
                GameObject.FindWithTag("rtCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rtCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rtCount3").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rtCount4").GetComponent<Image>().enabled = true;
            }

            // Bonus pips follow the same 0 to 4 pattern as the timer pips.
            if(rbCount==0)
            {
                GameObject.FindWithTag("rbCount1").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rbCount2").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rbCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rbCount4").GetComponent<Image>().enabled = false;
            } else if (rbCount == 1)
            {
                GameObject.FindWithTag("rbCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rbCount2").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rbCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rbCount4").GetComponent<Image>().enabled = false;
            } else if (rbCount == 2)
            {
                GameObject.FindWithTag("rbCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rbCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rbCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("rbCount4").GetComponent<Image>().enabled = false;
            } else if (rbCount == 3)
            {
                GameObject.FindWithTag("rbCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rbCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rbCount3").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rbCount4").GetComponent<Image>().enabled = false;
            } else if (rbCount == 4)
            {
                GameObject.FindWithTag("rbCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rbCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rbCount3").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("rbCount4").GetComponent<Image>().enabled = true;
            }
        }

        else
        if (shopBombs.activeInHierarchy && currentIsRocket == false)
        {


            //menu with bombs edit
            #region bomb
            if (bdamCount == 0)
            {
                // Price of the next level: 300, 600, 900, then 1500, the same tiers
                // buyBombDamageButton charges, so all four levels cost 3300. At level 4 bdamPrice
                // keeps 1500, but the label shows Full.
                bdamPrice = 300;
                GameObject.FindWithTag("bdamCount1").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bdamCount2").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bdamCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bdamCount4").GetComponent<Image>().enabled = false;
            }
            else if (bdamCount == 1)
            {
                bdamPrice = 600;
                GameObject.FindWithTag("bdamCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdamCount2").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bdamCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bdamCount4").GetComponent<Image>().enabled = false;
            }
            else if (bdamCount == 2)
            {
                bdamPrice = 900;
                GameObject.FindWithTag("bdamCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdamCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdamCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bdamCount4").GetComponent<Image>().enabled = false;
            }
            else if (bdamCount == 3)
            {
                bdamPrice = 1500;
                GameObject.FindWithTag("bdamCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdamCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdamCount3").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdamCount4").GetComponent<Image>().enabled = false;
            }
            else if (bdamCount == 4)
            {
                GameObject.FindWithTag("bdamCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdamCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdamCount3").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdamCount4").GetComponent<Image>().enabled = true;
            }

            if (bfCount == 0)
            {
                // Frozen prices run 300, 500, 700 and 1000, 2500 in total, matching
                // buyBombFrozenButton.
                bfPrice = 300;
                GameObject.FindWithTag("bfCount1").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bfCount2").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bfCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bfCount4").GetComponent<Image>().enabled = false;
            }
            else if (bfCount == 1)
            {
                bfPrice = 500;
                GameObject.FindWithTag("bfCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bfCount2").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bfCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bfCount4").GetComponent<Image>().enabled = false;
            }
            else if (bfCount == 2)
            {
                bfPrice = 700;
                GameObject.FindWithTag("bfCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bfCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bfCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bfCount4").GetComponent<Image>().enabled = false;
            }
            else if (bfCount == 3)
            {
                bfPrice = 1000;
                GameObject.FindWithTag("bfCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bfCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bfCount3").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bfCount4").GetComponent<Image>().enabled = false;
            }
            else if (bfCount == 4)
            {
                GameObject.FindWithTag("bfCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bfCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bfCount3").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bfCount4").GetComponent<Image>().enabled = true;
            }

            if (bdeathCount == 0)
            {
                // Death prices run 500, 1000, 1500 and 2000, 5000 in total, matching
                // buyBombDeathButton.
                bdeathPrice = 500;
                GameObject.FindWithTag("bdeathCount1").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bdeathCount2").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bdeathCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bdeathCount4").GetComponent<Image>().enabled = false;
            }
            else if (bdeathCount == 1)
            {
                bdeathPrice = 1000;
                GameObject.FindWithTag("bdeathCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdeathCount2").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bdeathCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bdeathCount4").GetComponent<Image>().enabled = false;
            }
            else if (bdeathCount == 2)
            {
                bdeathPrice = 1500;
                GameObject.FindWithTag("bdeathCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdeathCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdeathCount3").GetComponent<Image>().enabled = false;
                GameObject.FindWithTag("bdeathCount4").GetComponent<Image>().enabled = false;
            }
            else if (bdeathCount == 3)
            {
                bdeathPrice = 2000;
                GameObject.FindWithTag("bdeathCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdeathCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdeathCount3").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdeathCount4").GetComponent<Image>().enabled = false;
            }
            else if (bdeathCount == 4)
            {
                GameObject.FindWithTag("bdeathCount1").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdeathCount2").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdeathCount3").GetComponent<Image>().enabled = true;
                GameObject.FindWithTag("bdeathCount4").GetComponent<Image>().enabled = true;
            }
            #endregion
        }  
    }


    #region UpBuys //There are various upgrades to increase gameplay score
    /// <summary>
    /// Spends 100 coins for one damage level while under the cap of 6. With too few coins or at the
    /// cap nothing changes and nothing is saved. From the level 1 set in Start, five purchases cost
    /// 500.
    /// </summary>
    public void buyRocketDamage()
    {
        if (moneyAll >= 100 && rdCount < 6)
        {
            moneyAll = moneyAll - 100;
            rdCount = rdCount + 1;

            // Level and balance are saved together right after the change, so a restart reloads
            // matching values.
            PlayerPrefs.SetInt("rdCount", rdCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
        }
    }

    /// <summary>
    /// Same pattern as buyRocketDamage at 150 coins per level, capped at 4 levels, 600 coins in
    /// total.
    /// </summary>
    public void buyRocketBonus()
    {

        if (moneyAll >= 150 && rbCount<4)
        {
            moneyAll = moneyAll - 150;
            rbCount = rbCount + 1;

            PlayerPrefs.SetInt("rbCount", rbCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
        }
    }

    /// <summary>
    /// Costs 500 coins per level, up to 3 levels (1500 in total), the same limits the Moses button
    /// check uses.
    /// </summary>
    public void buyMoses()
    {
        if (moneyAll >= 500 && clCount < 3)
        {
            moneyAll = moneyAll - 500;
            clCount = clCount + 1;

            PlayerPrefs.SetInt("clCount", clCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
            // Re-arms the Moses refresh so the next step updates its button and lights the new pip
            // while the panel stays open.
            checkMosesUpdate = true;
        }
    }

    /// <summary>
    /// 200 coins per level, capped at 4 levels, 800 coins in total.
    /// </summary>
    public void buyRocketTimer()
    {

        if (moneyAll >= 200 && rtCount<4)
        {
            moneyAll = moneyAll - 200;
            rtCount = rtCount + 1;

            PlayerPrefs.SetInt("rtCount", rtCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
        }
    }

    /// <summary>
    /// Only the branch for the current level can run, and it raises the level by one, so one click
    /// buys at most one level. At level 4, or with too little money, no branch matches and nothing
    /// happens. Example: at level 2 with 1000 coins the 900 branch runs, leaving 100 coins, level 3
    /// and ChanceDouble raised by 0.05.
    /// </summary>
    public void buyBombDamageButton()
    {
        if (bdamCount == 0 && moneyAll >= 300)
        {
            bdamCount++;
            ChanceDouble = ChanceDouble + 0.05f;
            moneyAll -= 300;
            // Chance, level and balance are written as a group so the saved values stay in step
            // with each other.
            PlayerPrefs.SetFloat("ChanceDouble", ChanceDouble);
            PlayerPrefs.SetInt("bdamCount", bdamCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
        }
        else
        if (bdamCount == 1 && moneyAll >= 600)
        {
            bdamCount++;
            ChanceDouble = ChanceDouble + 0.05f;
            moneyAll -= 600;
            PlayerPrefs.SetFloat("ChanceDouble", ChanceDouble);
            PlayerPrefs.SetInt("bdamCount", bdamCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
        }
        else
        if (bdamCount == 2 && moneyAll >= 900)
        {
            bdamCount++;
            ChanceDouble = ChanceDouble + 0.05f;
            moneyAll -= 900;
            PlayerPrefs.SetFloat("ChanceDouble", ChanceDouble);
            PlayerPrefs.SetInt("bdamCount", bdamCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
        }
        else
        if (bdamCount == 3 && moneyAll >= 1500)
        {
            bdamCount++;
            moneyAll -= 1500;
            ChanceDouble = ChanceDouble + 0.05f;
            PlayerPrefs.SetFloat("ChanceDouble", ChanceDouble);
            PlayerPrefs.SetInt("bdamCount", bdamCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
        }
    }

    /// <summary>
    /// Follows buyBombDamageButton with prices 300, 500, 700 and 1000. Each level adds 0.05 to
    /// ChanceFrozen, so at level 2 with 800 coins the 700 branch runs and leaves 100.
    /// </summary>
    public void buyBombFrozenButton()
    {
        if (bfCount == 0 && moneyAll >= 300)
        {
            bfCount++;
            ChanceFrozen = ChanceFrozen + 0.05f;
            moneyAll -= 300;
            PlayerPrefs.SetFloat("ChanceFrozen", ChanceFrozen);
            PlayerPrefs.SetInt("bfCount", bfCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
        }
        else
        if (bfCount == 1 && moneyAll >= 500)
        {
            bfCount++;
            ChanceFrozen = ChanceFrozen + 0.05f;
            moneyAll -= 500;
            PlayerPrefs.SetFloat("ChanceFrozen", ChanceFrozen);
            PlayerPrefs.SetInt("bfCount", bfCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
        }
        else
        if (bfCount == 2 && moneyAll >= 700)
        {
            bfCount++;
            ChanceFrozen = ChanceFrozen + 0.05f;
            moneyAll -= 700;
            PlayerPrefs.SetFloat("ChanceFrozen", ChanceFrozen);
            PlayerPrefs.SetInt("bfCount", bfCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
        }
        else
        if (bfCount == 3 && moneyAll >= 1000)
        {
            bfCount++;
            ChanceFrozen = ChanceFrozen + 0.05f;
            moneyAll -= 1000;
            PlayerPrefs.SetFloat("ChanceFrozen", ChanceFrozen);
            PlayerPrefs.SetInt("bfCount", bfCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
        }
    }

    /// <summary>
    /// Each level adds 0.025 to ChanceDeath at prices of 500, 1000, 1500 and 2000. Starting from 0,
    /// four levels give 0.1 for 5000 coins.
    /// </summary>
    public void buyBombDeathButton()
    {
        if (bdeathCount == 0 && moneyAll >= 500)
        {
            bdeathCount++;
            ChanceDeath = ChanceDeath + 0.025f;
            moneyAll -= 500;
            PlayerPrefs.SetFloat("ChanceDeath", ChanceDeath);
            PlayerPrefs.SetInt("bdeathCount", bdeathCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
        }
        else
        if (bdeathCount == 1 && moneyAll >= 1000)
        {
            bdeathCount++;
            ChanceDeath = ChanceDeath + 0.025f;
            moneyAll -= 1000;
            PlayerPrefs.SetFloat("ChanceDeath", ChanceDeath);
            PlayerPrefs.SetInt("bdeathCount", bdeathCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
        }
        else
        if (bdeathCount == 2 && moneyAll >= 1500)
        {
            bdeathCount++;
            ChanceDeath = ChanceDeath + 0.025f;
            moneyAll -= 1500;
            PlayerPrefs.SetFloat("ChanceDeath", ChanceDeath);
            PlayerPrefs.SetInt("bdeathCount", bdeathCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
        }
        else
        if (bdeathCount == 3 && moneyAll >= 2000)
        {
            bdeathCount++;
            ChanceDeath = ChanceDeath + 0.025f;
            moneyAll -= 2000;
            PlayerPrefs.SetFloat("ChanceDeath", ChanceDeath);
            PlayerPrefs.SetInt("bdeathCount", bdeathCount);
            PlayerPrefs.SetInt("moneyAll", moneyAll);
        }
    }

    #endregion


    /// <summary>
    /// Hides the bomb panel and ShopUI, shows the rocket panel and sets currentIsRocket, so
    /// FixedUpdate refreshes the rocket pips and buttons from the next step on.
    /// </summary>
    public void buyRockets() //change to another UI
    {

        currentIsRocket = true;
        buyBombsUI.SetActive(false);
        buyRocketsUI.SetActive(true);
        ShopUI.SetActive(false);
    }

    /// <summary>
    /// Counterpart of buyRockets. With currentIsRocket false, FixedUpdate runs the bomb branch,
    /// which also computes the prices shown on the bomb labels.
    /// </summary>
    public void buyBombs() //change to another UI
    {
        currentIsRocket = false;
        buyBombsUI.SetActive(true);
        buyRocketsUI.SetActive(false);
        ShopUI.SetActive(false);
    }

        
    /// <summary>
    /// Sets the balance to 10000 and zeroes the bomb levels and chances, saving each. Rocket
    /// levels, the Moses level and the sell stacks keep their values. Re-arming checkMosesUpdate
    /// makes the Moses button reflect the new balance on the next step.
    /// </summary>
    public void sbros() //использовали для тестов
    {
        moneyAll = 10000;
        PlayerPrefs.SetInt("moneyAll", moneyAll);
        checkMosesUpdate = true;
        bfCount = 0;
        bdamCount = 0;
        bdeathCount = 0;
        ChanceDeath = 0f;
        ChanceDouble = 0f;
        ChanceFrozen = 0f;




        PlayerPrefs.SetInt("bfCount", bfCount);
        PlayerPrefs.SetInt("bdamCount", bdamCount);
        PlayerPrefs.SetInt("bdeathCount", bdeathCount);
        PlayerPrefs.SetFloat("ChanceDeath", ChanceDeath);
        PlayerPrefs.SetFloat("ChanceDouble", ChanceDouble);
        PlayerPrefs.SetFloat("ChanceFrozen", ChanceFrozen);
    }
    #region Sell
    /// <summary>
    /// Adds the whole stack's value, so 4 items give 300 coins. It then saves a zero stack and the
    /// new balance and disables the button. The sellItem1 field keeps its loaded count; only the
    /// saved key is set to 0.
    /// </summary>
    public void sell1()
    {
        moneyAll = moneyAll + sellItem1 * 75;
        PlayerPrefs.SetInt("sellItem1", 0);
        PlayerPrefs.SetInt("moneyAll", moneyAll);
        siButton1.GetComponent<Button>().interactable = false;
        // Uses the language read in Start.
        if (language == "RUS")
        {
            sellItem1Text.text = "Пока продавать нечего";
        }
        else
        sellItem1Text.text = "Nothing to sell";
    }

    /// <summary>
    /// Adds 50 coins per item, so 2 items give 100. The language is read from PlayerPrefs again
    /// before the text is chosen.
    /// </summary>
    public void sell2()
    {
        moneyAll = moneyAll + sellItem2 * 50;
        PlayerPrefs.SetInt("sellItem2", 0);
        PlayerPrefs.SetInt("moneyAll", moneyAll);
        siButton2.GetComponent<Button>().interactable = false;

        language = PlayerPrefs.GetString("language");

        if (language == "RUS")
        {
            sellItem2Text.text = "Пока продавать нечего";
        }
        else
            sellItem2Text.text = "Nothing to sell";
    }

    /// <summary>
    /// Adds 25 coins per item, so 4 items give 100. The label and button are reset the same way as
    /// in sell2.
    /// </summary>
    public void sell3()
    {
        moneyAll = moneyAll + sellItem3 * 25;
        PlayerPrefs.SetInt("sellItem3", 0);
        PlayerPrefs.SetInt("moneyAll", moneyAll);
        siButton3.GetComponent<Button>().interactable = false;
        language = PlayerPrefs.GetString("language");
        if (language == "RUS")
        {
            sellItem3Text.text = "Пока продавать нечего";
        }
        else
            sellItem3Text.text = "Nothing to sell";
    }

    /// <summary>
    /// Adds 10 coins per item, so 5 items give 50. The stored key is zeroed before the balance is
    /// saved.
    /// </summary>
    public void sell4()
    {
        moneyAll = moneyAll + sellItem4 * 10;
        PlayerPrefs.SetInt("sellItem4", 0);
        PlayerPrefs.SetInt("moneyAll", moneyAll);
        siButton4.GetComponent<Button>().interactable = false;
        language = PlayerPrefs.GetString("language");
        if (language == "RUS")
        {
            sellItem4Text.text = "Пока продавать нечего";
        }
        else
            sellItem4Text.text = "Nothing to sell";
    }
    #endregion
}
