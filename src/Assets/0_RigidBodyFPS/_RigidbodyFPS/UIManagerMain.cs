/*
 * Drives the main menu: it shows the home or level-select canvas, pages through level pages,
 * unlocks level entries from a saved count and loads the gameplay scene for a chosen level. Start
 * runs first and reads the saved unlocked count from PlayerPrefs into unlockedLevels, which
 * LevelPageInitializer and StartGame then use. Each panel handler flips play_Btn and sideMenu_btn
 * together with its panel. The sound and music toggles write their state into StaticVariables, and
 * checkAudioStates reads it back to set the button sprites when settings open.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIManagerMain : MonoBehaviour 
{
    [Header("UI Settings")]
    public GameObject howToPlay;
    public GameObject play_Btn,sideMenu_btn;
    public GameObject setting_Panel;
    public GameObject exit_Panel;
    public GameObject level_Canvas, home_Canvas;
    public GameObject loadingBG; 
    public GameObject next_btn, prev_btn;
    [Space(20)]
    public GameObject[] level_Pages; 
    public Sprite[] music_spr, sound_spr;
    public Button sound_btn, music_btn;
    public SoundManager smAudios;
    /// <summary>
    /// pageNum is scratch for paging and is set back to 0 after each page change; totalPages is
    /// filled in LevelPageInitializer; childNum counts level entries across all pages.
    /// </summary>
    private int pageNum,totalPages,childNum;
    /// <summary>
    /// Overwritten in Start from PlayerPrefs; 1 means only the first level can be played.
    /// </summary>
    private int unlockedLevels = 1;
	// Use this for initialization
	void Start () 
	{
		// The static flag keeps the ads SDK from being started again when this menu scene reloads,
		// while the banner and rewarded video are requested on every Start.
		if (!AdsManager.isHeyzapStarted)
		{
			AdsManager.isHeyzapStarted = true;

			AdsManager.StartHeyzap ();

			AdsManager.ShowBannerAd ();

			AdsManager.FetchRewardedVideo ();
		}
		else 
		{
			AdsManager.ShowBannerAd ();

			AdsManager.FetchRewardedVideo ();
		}

        home_Canvas.SetActive(true);
        level_Canvas.SetActive(false);

        smAudios = gameObject.GetComponent<SoundManager>();


        // GetInt returns 0 when the key is missing, so a fresh install takes this branch once and
        // seeds UnlockedLevels with 1 before it is read below.
        if (PlayerPrefs.GetInt("IsFirst") == 0) //Просто проверяем, первый ли это раз
        {
            howToPlay.SetActive(true);
            StartCoroutine(HideHowToPlay());
            PlayerPrefs.SetInt("UnlockedLevels", 1);
            PlayerPrefs.SetInt("IsFirst", 1);
        }


        unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
    }

    IEnumerator HideHowToPlay()
    {
        // WaitForSeconds uses scaled time, so the overlay stays up longer if Time.timeScale is
        // below 1.
        yield return new WaitForSeconds(2);
        howToPlay.SetActive(false);
    }


    // Update is called once per frame
    void Update () 
	{
	}
    /// <summary>
    /// OPeration on LEVEL Page
    /// </summary>
    void LevelPageInitializer()
    {
        level_Canvas.SetActive(true);
        home_Canvas.SetActive(false);
        prev_btn.SetActive(false);
        next_btn.SetActive(true);
        // totalPages must be set here before ActiveInactiveLevelPages runs, since paging clamps
        // against it.
        totalPages = level_Pages.Length;
        for (int i = 0; i < level_Pages.Length; i++)
        {
            level_Pages[i].SetActive(false);
        }
        level_Pages[0].SetActive(true);

        // Entries are numbered across pages in order: with unlockedLevels = 3 and five entries on
        // page 0, only the first three have their last child hidden.
        for (int i = 0; i < level_Pages.Length; i++)
        {
            foreach (Transform child in level_Pages[i].transform)
            {
                childNum++;
                if (childNum <= unlockedLevels)
                {
                    var locked = child.GetChild(child.childCount - 1).gameObject;
                    locked.SetActive(false);
                }
            }
        }
    }
    public void StartGame(int levelNum)
    {
        smAudios.Button_Sound();

        // Level numbers are compared with the unlocked count, so they are 1-based: level 1 is
        // playable once UnlockedLevels is at least 1.
        if (levelNum <= unlockedLevels)
        {
            AdsManager.HideBannerAd();
            AdsManager.ShowInterstitialStatic();

            loadingBG.SetActive(true);
            // The chosen level is passed to the Level scene through a static field, because
            // LoadScene replaces this scene and its objects.
            StaticVariables.curLevel = levelNum;

            SceneManager.LoadScene("Level");
        }
        else
        {
            print("Locked");
        }
    }
    public void OpenLevelsScene()
    {
        smAudios.PlayBtn_Sound();
        
        LevelPageInitializer();
    }

    public void CloseLevelScene()
    {
        smAudios.Button_Sound();

        level_Canvas.SetActive(false);
        home_Canvas.SetActive(true);
    }
    public void OpenCloseExitPanel()
    {
        // Both menu buttons being visible means the panel is closed, so this opens it; otherwise
        // it restores the buttons and hides the panel.
        if (play_Btn.activeInHierarchy && sideMenu_btn.activeInHierarchy)
        {
            play_Btn.SetActive(false);
            sideMenu_btn.SetActive(false);
            exit_Panel.SetActive(true);
        }
        else
        {
            play_Btn.SetActive(true);
            sideMenu_btn.SetActive(true);
            exit_Panel.SetActive(false);
        }
    }
    public void ExitGame()
    {
        Application.Quit();
    }
    public void OpenCloseSettings()
    {

		// Button sprites are refreshed from StaticVariables before the panel is shown, so they
		// match the current sound and music state.
		checkAudioStates();       
        if (play_Btn.activeInHierarchy && sideMenu_btn.activeInHierarchy)
        {
            play_Btn.SetActive(false);
            sideMenu_btn.SetActive(false);
            setting_Panel.SetActive(true);
        }
        else
        {
            play_Btn.SetActive(true);
            sideMenu_btn.SetActive(true);
            setting_Panel.SetActive(false);
        }
    }

    public void OpenHowToPlay()
    {
        howToPlay.SetActive(true);
        // Toggles the settings panel, which closes it when the tutorial is opened from inside
        // settings.
        OpenCloseSettings();

        StartCoroutine(HideHowToPlay());
    }
    public void ActiveInactiveLevelPages(bool isNext)
    {
        smAudios.PlayBtn_Sound();
        if (isNext)
        {
            // On the pass over page i, pageNum becomes i + 1, clamped to the last index; when page
            // i is the active one it is swapped for page pageNum. With 3 pages and page 1 active,
            // page 2 is shown and next_btn is hidden.
            foreach (GameObject page in level_Pages)
            {
                pageNum++;
                if (pageNum >= totalPages)
                {
                    pageNum = totalPages - 1;
                }
                if (page.activeInHierarchy)
                {
                    page.SetActive(false);
                    level_Pages[pageNum].SetActive(true);
                    if (pageNum == totalPages - 1)
                    {
                        next_btn.SetActive(false);
                    }
                    prev_btn.SetActive(true);
                    pageNum = 0;
                    break;
                }
            }
        }
        else
        {

            foreach (GameObject page in level_Pages)
            {
                pageNum++;
                if (pageNum <= -1)
                {
                    pageNum = totalPages - 1;
                }
                if (page.activeInHierarchy)
                {

                    page.SetActive(false);
                    // For active page i, pageNum is i + 1 here, so subtracting 2 gives i - 1: with
                    // page 2 active, page 1 is shown. prev_btn is hidden whenever page 0 is shown,
                    // which keeps this index at 0 or above.
                    pageNum = pageNum - 2;
                    level_Pages[pageNum].SetActive(true);

                    if (pageNum == 0)
                    {
                        prev_btn.SetActive(false);
                    }

                    next_btn.SetActive(true);
                    pageNum = 0;
                    break;
                }
            }
        }
    }
    public void Music()
    {
        // Switches to the first sprite whose name differs from the current one, so with two
        // sprites each call flips between them; music counts as on when the new sprite's name
        // contains "on".
        foreach (Sprite sprite in music_spr)
        {
            if (music_btn.image.sprite.name != sprite.name)
            {
                music_btn.image.sprite = sprite;
                if (sprite.name.Contains("on"))
                {
                    StaticVariables.music = true;
                }
                else
                {
                    StaticVariables.music = false;
                }
                break;
            }
        }
    }
    public void Sound()
    {
        foreach (Sprite sprite in sound_spr)
        {
            if (sound_btn.image.sprite.name != sprite.name)
            {
                sound_btn.image.sprite = sprite;
                if (sprite.name.Contains("on"))
                {
                    StaticVariables.sound = true;
                }
                else
                {
                    StaticVariables.sound = false;
                }
                break;
            }
        }
    }
    /// <summary>
    /// Each loop keeps assigning matching sprites, so the last sprite whose name matches the flag
    /// is the one left on the button.
    /// </summary>
    void checkAudioStates()
    {
        if (StaticVariables.sound)
        {
            foreach (Sprite sprite in sound_spr)
            {
                if (sprite.name.Contains("on"))
                {
                    sound_btn.image.sprite = sprite;
                }
            }
        }
        else
        {
            foreach (Sprite sprite in sound_spr)
            {
                if (!sprite.name.Contains("on"))
                {
                    sound_btn.image.sprite = sprite;
                }
            }
        }

        if (StaticVariables.music)
        {
            foreach (Sprite sprite in music_spr)
            {
                if (sprite.name.Contains("on"))
                {
                    music_btn.image.sprite = sprite;
                }
            }
        }
        else
        {
            foreach (Sprite sprite in music_spr)
            {
                if (!sprite.name.Contains("on"))
                {
                    music_btn.image.sprite = sprite;
                }
            }
        }
    }

    public void GoToURL(string url)
    {
        Application.OpenURL(url);
    }
}
