/*
 * Runs a car shop screen in which five car objects are shown one at a time, with index tracking
 * the visible one, while ownership flags Car2 to Car5 and a cash balance live in PlayerPrefs. Next
 * and Previous swap the active car and set the buy button, price tag and price text according to
 * ownership. Update parses the price text back into CarPrice every frame, and buy deducts that
 * number, so the displayed text is the only link between the shown price and the charge. goNext
 * saves the chosen index and moves on to mode selection once the shown car needs no purchase.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class StoreManager : MonoBehaviour {

    /// <summary>
    /// Must hold at least five entries in order, since Next and Previous index 0 to 4 directly; car
    /// 0 is treated as free and has no ownership key.
    /// </summary>
    public List <GameObject> Cars;
    public GameObject BuyBtn;
    public Text priceTxt;
    public Text currentCash;
    public GameObject priceTag;
    public Sprite buySprite;
    public Button btnNext;
    public GameObject notificationPanel;
    public int index;
    string T_price;
    int CarPrice;
    string Car2 = "Car2";
    string Car3 = "Car3";
    string Car4 = "Car4";
    string Car5 = "Car5";

       	
    /// <summary>
    /// Written as the ownership flag; Next and Previous treat only a stored 1 as owned.
    /// </summary>
    int value = 1;

	// Use this for initialization

    void Awake()
    {
        // Resets timeScale so time-driven behaviour runs at normal speed in this scene, including
        // the scaled delay of the Invoke used by buy.
        Time.timeScale = 1;
    }
	void Start () {


        // The scene must start with only Cars[0] active, because index starts at 0 and Next and
        // Previous deactivate only the car at the current index.
        index = 0;

        // Sets the balance to 50000 each time this scene starts, replacing whatever was saved.
        PlayerPrefs.SetInt("cash", 50000);
       

	}
	
	// Update is called once per frame
	void Update () {

        // Drops the leading "$" and parses the rest, so "$37000" gives "37000" and CarPrice 37000;
        // any text that is not "$" followed by digits makes int.Parse throw.
        T_price = priceTxt.text.Substring(1, (priceTxt.text.Length-1));
        CarPrice = int.Parse(T_price);         
        currentCash.text = "$" + PlayerPrefs.GetInt("cash");
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("MainMenu");
        }
	}
    /// <summary>
    /// Moves forward one car and wraps from 4 to 0. The buy button and price tag are shown only for
    /// unowned cars; an owned car gets them hidden and a price of $0.
    /// </summary>
    public void Next()
    {

        BuyBtn.SetActive(false);
        priceTag.SetActive(false);
        priceTxt.text = "$0";
        if(index==0)
        {
            Cars[index].SetActive(false);
            index++;
            Cars[index].SetActive(true);
            // GetInt returns 0 for a missing key, so a car that was never bought counts as
            // unowned.
            if(PlayerPrefs.GetInt(Car2)!=1)
            {
                BuyBtn.SetActive(true);
                priceTag.SetActive(true);
                priceTxt.text = "$15000";

            }
            
            
        }
        else if(index==1)
        {
            Cars[index].SetActive(false);
            index++;
            Cars[index].SetActive(true);
            if (PlayerPrefs.GetInt(Car3) != 1)
            {
               
                BuyBtn.SetActive(true);
                priceTag.SetActive(true);
                priceTxt.text = "$37000";
            }
           
            
        }
        else if(index==2)
        {
            Cars[index].SetActive(false);
            index++;
            Cars[index].SetActive(true);
            if (PlayerPrefs.GetInt(Car4) != 1)
            {
               
                BuyBtn.SetActive(true);
                priceTag.SetActive(true);
                priceTxt.text = "$78000";
            }

           
            
        }
        else if(index==3)
        {
            Cars[index].SetActive(false);
            index++;
            Cars[index].SetActive(true);
            if (PlayerPrefs.GetInt(Car5) != 1)
            {
                
                BuyBtn.SetActive(true);
                priceTag.SetActive(true);
                priceTxt.text = "$110000";
            }

           
           
        }
        else if(index==4)
        {
            // Car 0 has no price, so wrapping forward to it always hides the buy controls.
            Cars[index].SetActive(false);
            index = 0;
            Cars[index].SetActive(true);
            priceTag.SetActive(false);   
            BuyBtn.SetActive(false);
            priceTxt.text = "$0";
        }

    }
    public void Previous()
    {
        BuyBtn.SetActive(false);
        priceTag.SetActive(false);
        priceTxt.text = "$0";
        // Stepping back from the first car wraps around to car 4.
        if (index == 0)
        {
            Cars[index].SetActive(false);
            index = 4;
            Cars[index].SetActive(true);
            if (PlayerPrefs.GetInt(Car5) != 1)
            {
                
                BuyBtn.SetActive(true);
                priceTag.SetActive(true);
                priceTxt.text = "$110000";
            }

            

        }
        else if(index==1)
        {
            Cars[index].SetActive(false);
            index = index-1;
            Cars[index].SetActive(true);
            BuyBtn.SetActive(false);
            priceTag.SetActive(false);
            priceTxt.text = "$0";

        }
        else if(index==2)
        {
            Cars[index].SetActive(false);
             index = index-1;
            Cars[index].SetActive(true);
            if (PlayerPrefs.GetInt(Car2) != 1)
            {
                
                BuyBtn.SetActive(true);
                priceTag.SetActive(true);
                priceTxt.text = "$15000";
            }
            else 
            {
                priceTag.SetActive(false);
            }

        }
        else if(index==3)
        {
            Cars[index].SetActive(false);
            index = index-1;
            Cars[index].SetActive(true);
            if (PlayerPrefs.GetInt(Car3) != 1)
            {
                
                BuyBtn.SetActive(true);
                priceTag.SetActive(true);
                priceTxt.text = "$37000";
            }

          
            
        }
        else if(index==4)
        {
            Cars[index].SetActive(false);
            index = index-1;
            Cars[index].SetActive(true);
            if (PlayerPrefs.GetInt(Car4) != 1)
            {
                
                BuyBtn.SetActive(true);
                priceTag.SetActive(true);
                priceTxt.text = "$78000";
            }

            
        }
     

    }
    public void buy()
    {
        Debug.Log("RemainingCash"+PlayerPrefs.GetInt("cash"));
        // CarPrice is the value Update last parsed from the price text; a free or owned car shows
        // $0, so the check passes and only the price tag is hidden.
        if (PlayerPrefs.GetInt("cash") >= CarPrice)
        {
           
            if (index == 1)
            {
               
                PlayerPrefs.SetInt(Car2, value);
                priceTxt.text = "$0";
                BuyBtn.SetActive(false);
                // Example: with 50000 cash and CarPrice 15000, the stored balance becomes 35000.
                PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - CarPrice);
                Debug.Log(PlayerPrefs.GetInt("cash"));
            }
            else if (index == 2)
            {
                PlayerPrefs.SetInt(Car3, value);
                priceTxt.text = "$0";
                BuyBtn.SetActive(false);
                PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - CarPrice);
            }
            else if (index == 3)
            {
               
                PlayerPrefs.SetInt(Car4, value);
                priceTxt.text = "$0";
                BuyBtn.SetActive(false);
                PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - CarPrice);
            }
            else if (index == 4)
            {
                
                PlayerPrefs.SetInt(Car5, value);
                priceTxt.text = "$0";
                BuyBtn.SetActive(false);
                PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") - CarPrice);
            }
            priceTag.SetActive(false);
        }
        else
        {
            notificationPanel.SetActive(true);
            // HideNotification is looked up by name two seconds later, so renaming that method
            // breaks this call.
            Invoke("HideNotification", 2);
        }

    }
    public void goBack()
    {
        SceneManager.LoadScene("MainMenu");
    }
    public void goNext()
    {
        // The buy button is hidden for car 0, for owned cars and after a purchase, so leaving is
        // allowed only when the shown car is available to the player.
        if (BuyBtn.activeSelf == false)
        {
            SceneManager.LoadScene("ModeSelection"); 
        }

        // Stored whether or not the scene load above was requested.
        PlayerPrefs.SetInt("SelectedCar", index);
      
    }
    public void HideNotification()
    {
        notificationPanel.SetActive(false);
    }

}
