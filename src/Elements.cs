/*
 * Gathers references to the app's UI: side menu and content panels, start and notice panels,
 * referral and profile inputs, text fields, the country dropdown, the image picker and the buttons
 * that open video ads, offer walls and surveys. The fields are public and filled in from the
 * Inspector. No logic runs on them here. Awake publishes the component through a static instance
 * so other scripts can reach these objects without searching the scene. CountryObject is a
 * serializable pair of a country name and code that Unity can store in the Inspector.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Serializable lets Unity save and show name and code as fields inside other components.
/// </summary>
[Serializable]
public class CountryObject
{
    public string name;
    public string code;
}

public class Elements : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; a second Elements component would replace the first as the shared
    /// instance.
    /// </summary>
    public static Elements instance;

    /// <summary>
    /// Header attributes only group the fields under labels in the Inspector and do not affect
    /// runtime behavior.
    /// </summary>
    [Header("Panels")]
    public GameObject panelSide;

    public GameObject panelOffers;
    public GameObject panelProfile;
    public GameObject panelRewards;
    public GameObject panelReferrals;
    public GameObject panelAbout;

    [Header("Start Panel")]
    public GameObject startPanel;

    public GameObject noInternetPanel;
    public GameObject paypalPanel;
    public GameObject paypalHolder;
    public GameObject panelOrderSent;

    [Header("Referrals")]
    public Text txtReferralCode;

    public InputField txtInviteCode;
    public Button btnUseInviteCode;
    public Text txtErrorMessage;

    [Header("Buttons")]
    public Button btnMenu;

    public Button btnMoveSidePanelBack;
    public Button btnSelectProfilePicture;

    [Header("Images")]
    public Image imgProfilePicture1, imgProfilePicture2;

    [Header("Buttons side menu")]
    public Button btnOffers;

    public Button btnProfile;
    public Button btnRewards;
    public Button btnReferrals;
    public Button btnAbout;
    public Button registerBtn;

    [Header("Text")]
    public Text txtGlobalNameOfPanel;

    public Text txtGlobalCoins;
    public Text txtCountry;
    public InputField txtEmail;
    public Text txtDate;
    public Text txt_error_save;

    [Header("Profile picture")]
    [SerializeField]
    public Kakera.Unimgpicker imagePicker;

    [Header("Dropbox")]
    public Dropdown ddmCoutries;

    [Header("Buttons for ads")]
    public Button btnAdmobVideo;

    public Button btnUnitVideo;
    public Button btnPersonalyVideo;
    public Button btnIronSourceVideo;

    [Header("Buttons for walls")]
    public Button btnNativeX;

    public Button btnTrialPay;
    public Button btnSuperRewards;
    public Button btnPersonaly;
    public Button btnIronSource;

    [Header("Buttons for surveys")]
    public Button btnTap;

    public Button btnPoolFish;

    [Header("Panel")]
    public Image panelBlock;

    private void Awake()
    {
        instance = this;
    }
}
