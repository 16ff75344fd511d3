/*
 * Runs a vocabulary game against zombies on one scene object. A word from a vocabulary entry is
 * shown in the main language, and two buttons offer meanings in the meaning language. A right pick
 * fires the player's weapon and a wrong pick ends the run. Language ids 0 to 4 select the Thai,
 * Japanese, English, Chinese or Spanish field of each entry, and both ids are kept in PlayerPrefs
 * along with one cleared-level bool array per unordered language pair. _ReselectedLevel and
 * _DestoryLevelObject call _Respwan, which copies the chosen category (or, for id 999, every
 * non-hard category) into _TempList, spawns the player and asks _GenarateWord for the first
 * question. _GenarateWord removes each asked entry, so a category run is won when one entry is
 * left, while free mode refills the pool and counts a score up that _CountingScore compares with
 * the stored high score for the pair.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

/// <summary>
/// Central controller for the scene. Most game state is held in its public fields, and the static
/// main field exposes this instance once Start has run.
/// </summary>
public class ZombieScript : MonoBehaviour
{
    /// <summary>
    /// The two answer buttons. On each question, _GenarateWord replaces their onClick listeners and
    /// writes the candidate meanings into the Text on child 0 of each button.
    /// </summary>
    [HideInInspector]
    public GameObject _LeftBtm, _RightBtm;
    /// <summary>
    /// Replaced by the instance that _Respwan clones from _PrefabPlayer. The answer handlers call
    /// its CharacterWeaponController and Tommy components, so they depend on _Respwan having run
    /// first.
    /// </summary>
    public GameObject _Player;
    /// <summary>
    /// Shows the current question word in the main language during play.
    /// </summary>
    [HideInInspector]
    public Text _Word;
    /// <summary>
    /// Carries the HoldSpawnZombie component. _Respwan enables it, and both a win and a wrong
    /// answer disable it, which stops new zombies from spawning.
    /// </summary>
    [HideInInspector]
    public GameObject _ZombieHole;
    /// <summary>
    /// _PrefabPlayer is cloned at SpwanPoint's position and with the prefab's own rotation on every
    /// respawn.
    /// </summary>
    [HideInInspector]
    public GameObject _PrefabPlayer, SpwanPoint;

    /// <summary>
    /// Container whose children are all destroyed on replay and on return to the menu.
    /// </summary>
    [HideInInspector]
    public GameObject _LevelContant;

    /// <summary>
    /// In a category run this counts the words not yet answered, starting at the category size. In
    /// free mode it counts correct answers up from zero and is compared against the high score.
    /// </summary>
    [HideInInspector]
    public int _Score;
    [HideInInspector]
    public Text _ScoreText;
    [HideInInspector]
    public Text _GameOverScoreText;
    [HideInInspector]
    public Text _HighScoreText;

    /// <summary>
    /// Assigned in Start, so it stays null until this component's Start has run.
    /// </summary>
    public static ZombieScript main;

    /// <summary>
    /// Language ids are 0 Thai, 1 Japanese, 2 English, 3 Chinese and 4 Spanish, as mapped to entry
    /// fields in _GenarateWord and to labels in _SelectMainLag. Both ids default to 0 when nothing
    /// is saved.
    /// </summary>
    [HideInInspector]
    public int _LanguageID_Main;
    [HideInInspector]
    public int _LanguageID_Meaning;

    /// <summary>
    /// Language chooser. Start activates it when both language ids are 0, which is also the value
    /// read on a first launch.
    /// </summary>
    [HideInInspector]
    public GameObject _Change;

    /// <summary>
    /// Category index from 0 to 36 chosen in the level list, or 999 for free mode. The same value
    /// indexes the clear arrays and _World01_Set when a level is won.
    /// </summary>
    [HideInInspector]
    public int _SelectLevel_Id;

    /// <summary>
    /// One cleared flag per level id for each unordered language pair, so Thai to Japanese and
    /// Japanese to Thai share _LevelClear_TH_JP. The arrays are loaded in Start and all ten are
    /// written back whenever _GenarateWord records a win.
    /// </summary>
    [HideInInspector]
    public bool[] _LevelClear_TH_EG;
    [HideInInspector]
    public bool[] _LevelClear_TH_JP;
    [HideInInspector]
    public bool[] _LevelClear_TH_CH;
    [HideInInspector]
    public bool[] _LevelClear_ENG_JAP;
    [HideInInspector]
    public bool[] _LevelClear_ENG_CH;
    [HideInInspector]
    public bool[] _LevelClear_JAP_CH;
    [HideInInspector]
    public bool[] _LevelClear_ES_ENG;
    [HideInInspector]
    public bool[] _LevelClear_ES_JP;
    [HideInInspector]
    public bool[] _LevelClear_ES_CH;
    [HideInInspector]
    public bool[] _LevelClear_ES_TH;

    /// <summary>
    /// Level entries indexed by level id. Child 1 of each entry is the cleared marker that
    /// _InitLevel and a win switch on. Since _InitLevel indexes the clear arrays with the same i,
    /// this array must not be longer than they are.
    /// </summary>
    public GameObject[] _World01_Set;

    /// <summary>
    /// Shown by _GenarateWord when a category run is won.
    /// </summary>
    [HideInInspector]
    public GameObject _WinPanel;

    /// <summary>
    /// Activated 1.5 seconds after Start through Invoke.
    /// </summary>
    public GameObject _WhatNew;

    /// <summary>
    /// Set by _Respwan from the level id, and true only for id 999. It chooses between the category
    /// run and the endless run in _GenarateWord, _Correct, _CountingScore and _Shares.
    /// </summary>
    public bool _isFreeMode;

    /// <summary>
    /// _Respwan hides _Btm01, _Btm02 and _Text and shows _FirstPanel, and _StartGame reverses that,
    /// so the answer buttons appear only after the start step. _Btm001, _Btm002 and _Text0 carry
    /// the ready prompt that _ReselectedLevel writes.
    /// </summary>
    public GameObject _Btm01, _Btm02, _Text, _Btm001, _Btm002, _Text0, _FirstPanel;

    /// <summary>
    /// Copies of the last question word and its correct meaning. In a category run the game over
    /// panel shows them so the missed answer is visible.
    /// </summary>
    [HideInInspector]
    public Text _CorrectWord, _CorrectMeaning;

    string _MainWord;
    /// <summary>
    /// Set once a wrong answer ends the run and cleared again only by _Respwan. It keeps _NoCorrect
    /// from running the game over steps a second time.
    /// </summary>
    [HideInInspector]
    public bool _isDead;
    /// <summary>
    /// Hidden when a level is chosen, on a win and on a wrong answer.
    /// </summary>
    public GameObject _BG;
    [HideInInspector]
    public GameObject _GameOverPanel, _GamePlayPanel, _NewHighScore;
    /// <summary>
    /// Best free-mode score for the current pair. _CountingScore reads it from PlayerPrefs and
    /// writes it back.
    /// </summary>
    int _HighScore;

    public Font _ThaiFont, _JapFont, _EnglishFont, _ChinaFont;

    public Text _MainLagBtm, _MeaningLagBtm;

    /// <summary>
    /// Language buttons indexed by language id. Choosing a main language disables the matching
    /// _SubBtm entry, and choosing a meaning disables the matching _MainBtm entry, so one language
    /// cannot be picked on both sides through these buttons.
    /// </summary>
    public GameObject[] _MainBtm, _SubBtm;

    /// <summary>
    /// Labels that name the chosen languages. _SelectMainLag writes the _MiniTitle and
    /// _CalMiniTitle fields, and _SelectMeaingLag writes the _SubMiniTitle and _CalShowMiniTitle
    /// fields.
    /// </summary>
    public Text _MiniTitle, _SubMiniTitle, _MiniTitle02, _SubMiniTitle02, _CalMiniTitle, _CalMiniTitle02, _CalShowMiniTitle, _CalShowMiniTitle02;

    bool _BannerIsLoad;

    string _DataStoreName;

    /// <summary>
    /// One vocabulary entry holding the same word in each of the five languages. The language id
    /// picks which field a question, answer or catalog row reads.
    /// </summary>
    [Serializable]
    public class _DataStore
    {
        public string _CorrectThai;
        public string _CorrectJap;
        public string _CorrectEnglish;
        public string _CorrectChainese;
        public string _CorrectEs;
    }

    /// <summary>
    /// _StoreList refers to the selected category list itself, not a copy. _TempList is the working
    /// pool that questions are drawn from and removed from, so the category lists stay intact
    /// across runs.
    /// </summary>
    public List<_DataStore> _StoreList = new List<_DataStore>();
    public List<_DataStore> _TempList = new List<_DataStore>();

    /// <summary>
    /// Categories in level id order, from _Color at id 0 through Subjects at 31, followed by the
    /// _Hard lists at 32 to 36. The switches in _Respwan and _Help map ids in this order, and free
    /// mode pools only ids 0 to 31.
    /// </summary>
    [Header("Add Data Here")]

    public List<_DataStore> _Color = new List<_DataStore>();

    public List<_DataStore> _Animals = new List<_DataStore>();

    public List<_DataStore> _Adjective = new List<_DataStore>();

    public List<_DataStore> _Adverbs = new List<_DataStore>();

    public List<_DataStore> _Body = new List<_DataStore>();

    public List<_DataStore> _Clothes = new List<_DataStore>();

    public List<_DataStore> _Cooking = new List<_DataStore>();

    public List<_DataStore> _Days = new List<_DataStore>();

    public List<_DataStore> _Months = new List<_DataStore>();

    public List<_DataStore> _Vegetables = new List<_DataStore>();

    public List<_DataStore> _Tools = new List<_DataStore>();

    public List<_DataStore> _Transportation = new List<_DataStore>();

    public List<_DataStore> _Weather = new List<_DataStore>();

    public List<_DataStore> _Family = new List<_DataStore>();

    public List<_DataStore> _ClassRoom = new List<_DataStore>();

    public List<_DataStore> _Fruit = new List<_DataStore>();

    public List<_DataStore> _House = new List<_DataStore>();

    public List<_DataStore> _CarPart = new List<_DataStore>();

    public List<_DataStore> _Dessert = new List<_DataStore>();

    public List<_DataStore> _Building = new List<_DataStore>();

    public List<_DataStore> _Restaurant = new List<_DataStore>();

    public List<_DataStore> _Bank = new List<_DataStore>();

    public List<_DataStore> _JobPart01 = new List<_DataStore>();

    public List<_DataStore> _JobPart02 = new List<_DataStore>();

    public List<_DataStore> _Direction = new List<_DataStore>();

    public List<_DataStore> _PrepositionPart1 = new List<_DataStore>();

    public List<_DataStore> _PrepositionPart2 = new List<_DataStore>();

    public List<_DataStore> Sport = new List<_DataStore>();

    public List<_DataStore> Beverages_Part1 = new List<_DataStore>();

    public List<_DataStore> Food_Part1 = new List<_DataStore>();

    public List<_DataStore> Vehicles = new List<_DataStore>();

    public List<_DataStore> Subjects = new List<_DataStore>();

    /* -----------------------------  Hard -------------------------------*/

    public List<_DataStore> SciencePart1_Hard = new List<_DataStore>();

    public List<_DataStore> GeographyPart1_Hard = new List<_DataStore>();

    public List<_DataStore> HistoryPart1_Hard = new List<_DataStore>();

    public List<_DataStore> EngineeringPart1_Hard = new List<_DataStore>();

    public List<_DataStore> BusinessPart1_Hard = new List<_DataStore>();

    /// <summary>
    /// Restores the saved language pair and clear flags. It then either opens the chooser, when
    /// both ids are 0, or reapplies the saved choices through the same selectors the buttons use,
    /// and finally draws the level markers and schedules the what's-new panel.
    /// </summary>
    void Start()
    {
        main = this;

        // PlayerPrefs.GetInt returns the given default of 0 when a key is missing, so a first
        // launch reads as pair 0/0.
        _LanguageID_Main = PlayerPrefs.GetInt("_LanguageID_Main", 0);
        _LanguageID_Meaning = PlayerPrefs.GetInt("_LanguageID_Meaning", 0);

        // Each pair's array is requested with false as the default and 500 as the size. The keys
        // must match the ones written in _GenarateWord on a win.
        _LevelClear_TH_JP = PlayerPrefsX.GetBoolArray("_LevelClear_TH_JP", false, 500);
        _LevelClear_TH_EG = PlayerPrefsX.GetBoolArray("_LevelClear_TH_EG", false, 500);
        _LevelClear_TH_CH = PlayerPrefsX.GetBoolArray("_LevelClear_TH_CH", false, 500);
        _LevelClear_ENG_JAP = PlayerPrefsX.GetBoolArray("_LevelClear_ENG_JAP", false, 500);
        _LevelClear_ENG_CH = PlayerPrefsX.GetBoolArray("_LevelClear_ENG_CH", false, 500);
        _LevelClear_JAP_CH = PlayerPrefsX.GetBoolArray("_LevelClear_JAP_CH", false, 500);
        _LevelClear_ES_ENG = PlayerPrefsX.GetBoolArray("_LevelClear_ES_ENG", false, 500);
        _LevelClear_ES_JP = PlayerPrefsX.GetBoolArray("_LevelClear_ES_JP", false, 500);
        _LevelClear_ES_CH = PlayerPrefsX.GetBoolArray("_LevelClear_ES_CH", false, 500);
        _LevelClear_ES_TH = PlayerPrefsX.GetBoolArray("_LevelClear_ES_TH", false, 500);
        

        // Pair 0/0 is the unsaved default, so the chooser opens instead of applying fonts and
        // labels for an identical pair.
        if (_LanguageID_Main == 0 && _LanguageID_Meaning == 0)
        {
            _Change.SetActive(true);
        }
        else
        {
            // The selectors apply fonts, labels and button states as well as setting the ids, and
            // each one saves its id again.
            _SelectMainLag(_LanguageID_Main);
            _SelectMeaingLag(_LanguageID_Meaning);
        }

        // Authentication is started here, and ProcessAuthentication only logs its outcome. Nothing
        // else in this class waits for it before reporting scores.
        Social.localUser.Authenticate(ProcessAuthentication);
        RequestInterstitial();
        // _InitLevel runs after the ids are set, because it uses them to pick which clear array to
        // draw.
        _InitLevel();
        RequestBanner();
        // Invoke calls _ShowNew by name after 1.5 seconds, so renaming that method would stop the
        // call without any compile error.
        Invoke("_ShowNew",1.5f);
    }

    public void _ShowNew()
    {
        _WhatNew.SetActive(true);
    }

    /// <summary>
    /// Callback for Social.localUser.Authenticate. It only logs whether authentication succeeded.
    /// </summary>
    void ProcessAuthentication(bool success)
    {
        if (success)
        {
            Debug.Log("Authenticated, checking achievements");  
        }
        else
        {
            Debug.Log("Failed to authenticate");
        }
    }

    public void _Leaderboard()
    {
        Social.ShowLeaderboardUI();  // Show all leaderboard
    }

    /// <summary>
    /// Redraws the cleared marker (child 1) of every level entry from the current pair's clear
    /// array. Each branch accepts the pair in either order. When both ids are equal, as in the 0/0
    /// default, no branch matches and every marker keeps its current state.
    /// </summary>
    public void _InitLevel()
    {
        if (_LanguageID_Main == 0 && _LanguageID_Meaning == 1 ||
            _LanguageID_Main == 1 && _LanguageID_Meaning == 0)
        {
            // The clear array is indexed with the level entry's index, so the array must be at
            // least as long as _World01_Set.
            for (int i = 0; i < _World01_Set.Length; i++)
            {
                if (_LevelClear_TH_JP[i] == true)
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(false);
                }
            }
        }
        else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 2 ||
                _LanguageID_Main == 2 && _LanguageID_Meaning == 0)
        {
            for (int i = 0; i < _World01_Set.Length; i++)      
            {
                if (_LevelClear_TH_EG[i] == true)
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(false);
                }
            }
        }
        else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 3 ||
                _LanguageID_Main == 3 && _LanguageID_Meaning == 0)
        {
            for (int i = 0; i < _World01_Set.Length; i++)
            {
                if (_LevelClear_TH_CH[i] == true)
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(false);
                }
            }
        }
        else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 1 ||
                _LanguageID_Main == 1 && _LanguageID_Meaning == 2)
        {
            for (int i = 0; i < _World01_Set.Length; i++)
            {
                if (_LevelClear_ENG_JAP[i] == true)
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(false);
                }
            }
        }
        else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 3 ||
                _LanguageID_Main == 3 && _LanguageID_Meaning == 2)
        {
            for (int i = 0; i < _World01_Set.Length; i++)
            {
                if (_LevelClear_ENG_CH[i] == true)
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(false);
                }
            }
        }
        else if (_LanguageID_Main == 1 && _LanguageID_Meaning == 3 ||
                _LanguageID_Main == 3 && _LanguageID_Meaning == 1)
        {
            for (int i = 0; i < _World01_Set.Length; i++)
            {
                if (_LevelClear_JAP_CH[i] == true)
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(false);
                }
            }
        }

        /* --------------------------Spanish ------------------------*/
        else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 4 ||
        _LanguageID_Main == 4 && _LanguageID_Meaning == 0)
        {
            // In the Spanish pairs the array names put Spanish first. For example,
            // _LevelClear_ES_TH serves Thai with Spanish, whichever of the two is the main
            // language.
            for (int i = 0; i < _World01_Set.Length; i++)
            {
                if (_LevelClear_ES_TH[i] == true)
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(false);
                }
            }
        }
        else if (_LanguageID_Main == 1 && _LanguageID_Meaning == 4 ||
         _LanguageID_Main == 4 && _LanguageID_Meaning == 1)
        {
            for (int i = 0; i < _World01_Set.Length; i++)
            {
                if (_LevelClear_ES_JP[i] == true)
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(false);
                }
            }
        }
        else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 4 ||
        _LanguageID_Main == 4 && _LanguageID_Meaning == 2)
        {
            for (int i = 0; i < _World01_Set.Length; i++)
            {
                if (_LevelClear_ES_ENG[i] == true)
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(false);
                }
            }
        }
        else if (_LanguageID_Main == 3 && _LanguageID_Meaning == 4 ||
        _LanguageID_Main == 4 && _LanguageID_Meaning == 3)
        {
            for (int i = 0; i < _World01_Set.Length; i++)
            {
                if (_LevelClear_ES_CH[i] == true)
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(true);
                }
                else
                {
                    _World01_Set[i].transform.GetChild(1).gameObject.SetActive(false);
                }
            }

        }
    }

    /// <summary>
    /// Reverses the visibility changes made at the start of _Respwan, revealing the answer buttons
    /// and question text. The question itself was already drawn during _Respwan.
    /// </summary>
    public void _StartGame()
    {
        _Btm01.SetActive(true);
        _Btm02.SetActive(true);
        _Text.SetActive(true);
        _FirstPanel.SetActive(false);
    }

    /// <summary>
    /// Level button handler. It stores the level id, starts the run through _Respwan and then
    /// writes the ready prompt. The question is in the main language and the two button labels are
    /// in the meaning language; for example, main 2 with meaning 0 pairs the English question with
    /// the labels used wherever Thai is the meaning. Only ordered pairs of two different ids have a
    /// branch.
    /// </summary>
    public void _ReselectedLevel(int i)
    {
        _BG.SetActive(false);
        // Set before _Respwan because _Respwan picks the word list from this id.
        _SelectLevel_Id = i;
        _Respwan();

        if (_LanguageID_Main == 0 && _LanguageID_Meaning == 1)
        {
            _Text0.GetComponent<Text>().text = "คุณพร้อมไหม ?";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "はい";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "ない";
        }
        else if (_LanguageID_Main == 1 && _LanguageID_Meaning == 0)
        {
            _Text0.GetComponent<Text>().text = "あなたは準備ができていますか？";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "ใช่";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "ไม่";
        }
        else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 2)
        {
            _Text0.GetComponent<Text>().text = "พร้อมรึยัง ?";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Yes";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "No";
        }
        else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 0)
        {
            _Text0.GetComponent<Text>().text = "Are you Ready ?";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "ใช่";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "ไม่";
        }
        else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 3)
        {
            _Text0.GetComponent<Text>().text = "พร้อมรึยัง ?";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "是";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "不";
        }
        else if (_LanguageID_Main == 3 && _LanguageID_Meaning == 0)
        {
            _Text0.GetComponent<Text>().text = "你准备好了吗 ？";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "ใช่";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "ไม่";
        }
        else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 1)
        {
            _Text0.GetComponent<Text>().text = "Are you Ready ?";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "はい";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "ない";
        }
        else if (_LanguageID_Main == 1 && _LanguageID_Meaning == 2)
        {
            _Text0.GetComponent<Text>().text = "あなたは準備ができていますか？";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Yes";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "No";
        }
        else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 3)
        {
            _Text0.GetComponent<Text>().text = "Are you Ready ?";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "是";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "不";
        }
        else if (_LanguageID_Main == 3 && _LanguageID_Meaning == 2)
        {
            _Text0.GetComponent<Text>().text = "你准备好了吗 ？";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Yes";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "No";
        }
        else if (_LanguageID_Main == 3 && _LanguageID_Meaning == 1)
        {
            _Text0.GetComponent<Text>().text = "你准备好了吗 ？";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "はい";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "ない";
        }
        else if (_LanguageID_Main == 1 && _LanguageID_Meaning == 3)
        {
            _Text0.GetComponent<Text>().text = "あなたは準備ができていますか？";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "是";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "不";
        }
        else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 4)
        {
            _Text0.GetComponent<Text>().text = "พร้อมรึยัง ?";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Sí";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "No";
        }
        else if (_LanguageID_Main == 4 && _LanguageID_Meaning == 0)
        {
            _Text0.GetComponent<Text>().text = "¿Estás listo?";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "ใช่";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "ไม่";
        }
        else if (_LanguageID_Main == 1 && _LanguageID_Meaning == 4)
        {
            _Text0.GetComponent<Text>().text = "あなたは準備ができていますか？";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Sí";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "No";
        }
        else if (_LanguageID_Main == 4 && _LanguageID_Meaning == 1)
        {
            _Text0.GetComponent<Text>().text = "¿Estás listo?";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "はい";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "ない";
        }
        else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 4)
        {
            _Text0.GetComponent<Text>().text = "Are you Ready ?";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Sí";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "No";
        }
        else if (_LanguageID_Main == 4 && _LanguageID_Meaning == 2)
        {
            _Text0.GetComponent<Text>().text = "¿Estás listo?";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Yes";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "No";
        }
        else if (_LanguageID_Main == 3 && _LanguageID_Meaning == 4)
        {
            _Text0.GetComponent<Text>().text = "你准备好了吗 ？";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "Sí";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "No";
        }
        else if (_LanguageID_Main == 4 && _LanguageID_Meaning == 3)
        {
            _Text0.GetComponent<Text>().text = "¿Estás listo?";
            _Btm001.transform.GetChild(0).gameObject.GetComponent<Text>().text = "是";
            _Btm002.transform.GetChild(0).gameObject.GetComponent<Text>().text = "不";
        }
    }

    /// <summary>
    /// Starts or restarts a run for _SelectLevel_Id. It hides the answer UI behind _FirstPanel,
    /// builds the question pool, resets the score and the death flag, spawns a fresh player, draws
    /// the first question and stops any zombies already present.
    /// </summary>
    public void _Respwan()
    {
        _Btm01.SetActive(false);
        _Btm02.SetActive(false);
        _Text.SetActive(false);
        _FirstPanel.SetActive(true);

        // Cleared first so that any id other than 999 plays as a category. An id that matches no
        // case leaves _StoreList pointing at the previously chosen list.
        _isFreeMode = false;
        switch (_SelectLevel_Id)
        {
            case 0:
                _StoreList = _Color;
                break;
            case 1:
                _StoreList = _Animals;
                break;
            case 2:
                _StoreList = _Adjective;
                break;
            case 3:
                _StoreList = _Adverbs;
                break;
            case 4:
                _StoreList = _Body;
                break;
            case 5:
                _StoreList = _Clothes;
                break;
            case 6:
                _StoreList = _Cooking;
                break;
            case 7:
                _StoreList = _Days;
                break;
            case 8:
                _StoreList = _Months;
                break;
            case 9:
                _StoreList = _Vegetables;
                break;
            case 10:
                _StoreList = _Tools;
                break;
            case 11:
                _StoreList = _Transportation;
                break;
            case 12:
                _StoreList = _Weather;
                break;
            case 13:
                _StoreList = _Family;
                break;
            case 14:
                _StoreList = _ClassRoom;
                break;
            case 15:
                _StoreList = _Fruit;
                break;
            case 16:
                _StoreList = _House;
                break;
            case 17:
                _StoreList = _CarPart;
                break;
            case 18:
                _StoreList = _Dessert;
                break;
            case 19:
                _StoreList = _Building;
                break;
            case 20:
                _StoreList = _Restaurant;
                break;
            case 21:
                _StoreList = _Bank;
                break;
            case 22:
                _StoreList = _JobPart01;
                break;
            case 23:
                _StoreList = _JobPart02;
                break;
            case 24:
                _StoreList = _Direction;
                break;
            case 25:
                _StoreList = _PrepositionPart1;
                break;
            case 26:
                _StoreList = _PrepositionPart2;
                break;
            case 27:
                _StoreList = Sport;
                break;
            case 28:
                _StoreList = Beverages_Part1;
                break;
            case 29:
                _StoreList = Food_Part1;
                break;
            case 30:
                _StoreList = Vehicles;
                break;
            case 31:
                _StoreList = Subjects;
                break;
            case 32:
                _StoreList = SciencePart1_Hard;
                break;
            case 33:
                _StoreList = GeographyPart1_Hard;
                break;
            case 34:
                _StoreList = HistoryPart1_Hard;
                break;
            case 35:
                _StoreList = EngineeringPart1_Hard;
                break;
            case 36:
                _StoreList = BusinessPart1_Hard;
                break;
            case 999:
                _isFreeMode = true;
                break;
        }

        // Cleared before refilling so entries left over from an earlier run do not carry into this
        // one.
        _TempList.Clear();
        if (_isFreeMode == false)         //เลือกหมวด
        {
            // Entries are copied rather than the list reference, so the RemoveAt calls in
            // _GenarateWord shrink only _TempList.
            foreach (var item in _StoreList)
            {
                _TempList.Add(item);
            }
            // The score shows the words left. A 12-entry category starts at 12, and each correct
            // answer takes one off.
            _Score = _StoreList.Count;
            _ScoreText.text = "" + _Score;
        }
        else
        {
            // Free mode pools categories 0 to 31 into one list, leaving out the _Hard lists. The
            // pooling order has no effect on play because questions are drawn at random.
            foreach (var item in _Animals)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Adjective)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Adverbs)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Body)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Clothes)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Cooking)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Days)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Months)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Vegetables)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Tools)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Color)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Transportation)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Weather)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Family)
            {
                _TempList.Add(item);
            }

            foreach (var item in _ClassRoom)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Fruit)
            {
                _TempList.Add(item);
            }

            foreach (var item in _House)
            {
                _TempList.Add(item);
            }

            foreach (var item in _CarPart)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Dessert)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Building)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Restaurant)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Bank)
            {
                _TempList.Add(item);
            }

            foreach (var item in _JobPart01)
            {
                _TempList.Add(item);
            }

            foreach (var item in _JobPart02)
            {
                _TempList.Add(item);
            }

            foreach (var item in _Direction)
            {
                _TempList.Add(item);
            }

            foreach (var item in _PrepositionPart1)
            {
                _TempList.Add(item);
            }

            foreach (var item in _PrepositionPart2)
            {
                _TempList.Add(item);
            }

            foreach (var item in Sport)
            {
                _TempList.Add(item);
            }

            foreach (var item in Beverages_Part1)
            {
                _TempList.Add(item);
            }

            foreach (var item in Food_Part1)
            {
                _TempList.Add(item);
            }

            foreach (var item in Vehicles)
            {
                _TempList.Add(item);
            }

            foreach (var item in Subjects)
            {
                _TempList.Add(item);
            }

            // The free-mode score starts at zero and counts up with each correct answer.
            _Score = 0;
            _ScoreText.text = "" + _Score;
        }
        // Reset so that the next wrong answer can end this run.
        _isDead = false;
        _GamePlayPanel.SetActive(true);


        // The parent is looked up by object name on every respawn. GameObject.Find returns null
        // when no object has that name, and reading transform from null would then throw.
        _Player = Instantiate(_PrefabPlayer,
            SpwanPoint.transform.position, _PrefabPlayer.transform.rotation,  
            GameObject.Find("LevelContant").transform);


        // Spawning resumes for the new run, after a win or a game over turned it off.
        _ZombieHole.GetComponent<HoldSpawnZombie>().enabled = true;
        // The first question is drawn here, while the answer buttons stay hidden until _StartGame.
        _GenarateWord();
        // Every Enemy-tagged object's LittleZombieController speed is set to 0. Each such object
        // needs that component, or GetComponent returns null and the assignment throws.
        GameObject[] zombies = GameObject.FindGameObjectsWithTag("Enemy");
        for (int i=0;i<zombies.Length;i++)
        {
            zombies[i].GetComponent<LittleZombieController>().CurrentHorizontalSpeed = 0;
        }
    }

    /// <summary>
    /// Draws the next question from _TempList. It picks a random entry, shows its main-language
    /// word, puts that entry's meaning on a randomly chosen button wired to _Correct, and puts
    /// another remaining entry's meaning on the other button wired to _NoCorrect. The asked entry
    /// is removed, so each entry comes up at most once per pool. A category run ends here with a
    /// win, while free mode refills the pool.
    /// </summary>
    public void _GenarateWord()
    {
        // Listeners accumulate across calls, so without clearing them one click would run the
        // handlers of every earlier question.
        _LeftBtm.GetComponent<Button>().onClick.RemoveAllListeners();    //ลบ OnClick 
        _RightBtm.GetComponent<Button>().onClick.RemoveAllListeners();    //ลบ OnClick 
        if (_isFreeMode == false)
        {
            // With one entry left there is no second entry to serve as a wrong answer, so the run
            // counts as won. A 12-entry category therefore asks 11 questions, and _Score reads 1
            // at the win.
            if (_TempList.Count <= 1)       // ไม่เหลือเลนจาก List แล้ว      เอา Panel ชนะ กับ แก้เลเวิลให้เสร็จ
            {
                _GamePlayPanel.SetActive(false);
                _WinPanel.SetActive(true);
                if (_LanguageID_Main == 0 && _LanguageID_Meaning == 1 ||
                    _LanguageID_Main == 1 && _LanguageID_Meaning == 0)
                {
                    // The pair's flag for this level is set and its marker is shown right away,
                    // without waiting for _InitLevel.
                    _LevelClear_TH_JP[_SelectLevel_Id] = true;
                    _World01_Set[_SelectLevel_Id].transform.GetChild(1).gameObject.SetActive(true);
                }
                else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 2 ||
                        _LanguageID_Main == 2 && _LanguageID_Meaning == 0)
                {
                    _LevelClear_TH_EG[_SelectLevel_Id] = true;
                    _World01_Set[_SelectLevel_Id].transform.GetChild(1).gameObject.SetActive(true);
                }
                else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 3 ||
                        _LanguageID_Main == 3 && _LanguageID_Meaning == 0)
                {
                    _LevelClear_TH_CH[_SelectLevel_Id] = true;
                    _World01_Set[_SelectLevel_Id].transform.GetChild(1).gameObject.SetActive(true);
                }
                else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 1 ||
                    _LanguageID_Main == 1 && _LanguageID_Meaning == 2)
                {
                    _LevelClear_ENG_JAP[_SelectLevel_Id] = true;
                    _World01_Set[_SelectLevel_Id].transform.GetChild(1).gameObject.SetActive(true);
                }
                else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 3 ||
                        _LanguageID_Main == 3 && _LanguageID_Meaning == 2)
                {
                    _LevelClear_ENG_CH[_SelectLevel_Id] = true;
                    _World01_Set[_SelectLevel_Id].transform.GetChild(1).gameObject.SetActive(true);
                }
                else if (_LanguageID_Main == 1 && _LanguageID_Meaning == 3 ||
                        _LanguageID_Main == 3 && _LanguageID_Meaning == 1)
                {
                    _LevelClear_JAP_CH[_SelectLevel_Id] = true;
                    _World01_Set[_SelectLevel_Id].transform.GetChild(1).gameObject.SetActive(true);
                }

                    /* --------------------------Spanish ------------------------*/

                else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 4 ||
             _LanguageID_Main == 4 && _LanguageID_Meaning == 0)
                {
                    _LevelClear_ES_TH[_SelectLevel_Id] = true;
                    _World01_Set[_SelectLevel_Id].transform.GetChild(1).gameObject.SetActive(true);
                }
                else if (_LanguageID_Main == 1 && _LanguageID_Meaning == 4 ||
                 _LanguageID_Main == 4 && _LanguageID_Meaning == 1)
                {
                    _LevelClear_ES_JP[_SelectLevel_Id] = true;
                    _World01_Set[_SelectLevel_Id].transform.GetChild(1).gameObject.SetActive(true);
                }
                else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 4 ||
                _LanguageID_Main == 4 && _LanguageID_Meaning == 2)
                {
                    _LevelClear_ES_ENG[_SelectLevel_Id] = true;
                    _World01_Set[_SelectLevel_Id].transform.GetChild(1).gameObject.SetActive(true);
                }
                else if (_LanguageID_Main == 3 && _LanguageID_Meaning == 4 ||
                _LanguageID_Main == 4 && _LanguageID_Meaning == 3)
                {
                    _LevelClear_ES_CH[_SelectLevel_Id] = true;
                    _World01_Set[_SelectLevel_Id].transform.GetChild(1).gameObject.SetActive(true);
                }
               

                // All ten arrays are saved, not only the one that changed, under the same keys
                // that Start reads.
                PlayerPrefsX.SetBoolArray("_LevelClear_TH_JP", _LevelClear_TH_JP);
                PlayerPrefsX.SetBoolArray("_LevelClear_TH_EG", _LevelClear_TH_EG);
                PlayerPrefsX.SetBoolArray("_LevelClear_TH_CH", _LevelClear_TH_CH);
                PlayerPrefsX.SetBoolArray("_LevelClear_ENG_JAP", _LevelClear_ENG_JAP);
                PlayerPrefsX.SetBoolArray("_LevelClear_ENG_CH", _LevelClear_ENG_CH);
                PlayerPrefsX.SetBoolArray("_LevelClear_JAP_CH", _LevelClear_JAP_CH);

                PlayerPrefsX.SetBoolArray("_LevelClear_ES_TH", _LevelClear_ES_TH);
                PlayerPrefsX.SetBoolArray("_LevelClear_ES_JP", _LevelClear_ES_JP);
                PlayerPrefsX.SetBoolArray("_LevelClear_ES_ENG", _LevelClear_ES_ENG);
                PlayerPrefsX.SetBoolArray("_LevelClear_ES_CH", _LevelClear_ES_CH);
               

                // Spawning stops and every enemy is removed, so nothing keeps moving behind the
                // win panel.
                _ZombieHole.GetComponent<HoldSpawnZombie>().enabled = false;
                GameObject[] zombies = GameObject.FindGameObjectsWithTag("Enemy");



                for (int i = 0; i < zombies.Length; i++)
                {
                    Destroy(zombies[i]);
                }

                _ShowAd();
                _BG.SetActive(false);
                // Returning here skips the question code below, which needs at least two entries
                // in the pool: one for the answer and one for the distractor.
                return;    //  return   เพื่อไม่ให้ textผิด
            }
        }
        else
        {
            // Free mode refills the pool once one entry or fewer remains, using the same
            // categories and order as _Respwan, so the endless run never runs out. Entries asked
            // before a refill can come back.
            if (_TempList.Count <= 1)
            {
                _TempList.Clear();

                foreach (var item in _Animals)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Adjective)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Adverbs)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Body)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Clothes)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Cooking)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Days)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Months)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Vegetables)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Tools)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Color)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Transportation)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Weather)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Family)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _ClassRoom)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Fruit)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _House)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _CarPart)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Dessert)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Building)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Restaurant)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Bank)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _JobPart01)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _JobPart02)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _Direction)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _PrepositionPart1)
                {
                    _TempList.Add(item);
                }

                foreach (var item in _PrepositionPart2)
                {
                    _TempList.Add(item);
                }

                foreach (var item in Sport)
                {
                    _TempList.Add(item);
                }

                foreach (var item in Beverages_Part1)
                {
                    _TempList.Add(item);
                }

                foreach (var item in Food_Part1)
                {
                    _TempList.Add(item);
                }

                foreach (var item in Vehicles)
                {
                    _TempList.Add(item);
                }

                foreach (var item in Subjects)
                {
                    _TempList.Add(item);
                }
            }
        }

        // Range with int arguments excludes its upper bound, so this yields 0 or 1 with equal
        // odds.
        if (UnityEngine.Random.Range(0, 2) == 0)       // Left Btm is correct    ใบ้

        {
            // The index is taken before any removal, so it stays valid for both the word read and
            // the meaning read below.
            int index = UnityEngine.Random.Range(0, _TempList.Count);
            // The main language id selects which field becomes the question, and _CorrectWord
            // keeps a copy for the game over panel. An id outside 0 to 4 leaves both texts
            // unchanged.
            switch (_LanguageID_Main)
            {
                case 0:
                    _Word.text = _TempList[index]._CorrectThai;
                    _CorrectWord.text = _TempList[index]._CorrectThai;
                    break;
                case 1:
                    _Word.text = _TempList[index]._CorrectJap;
                    _CorrectWord.text = _TempList[index]._CorrectJap;
                    break;
                case 2:
                    _Word.text = _TempList[index]._CorrectEnglish;
                    _CorrectWord.text = _TempList[index]._CorrectEnglish;
                    break;
                case 3:
                    _Word.text = _TempList[index]._CorrectChainese;
                    _CorrectWord.text = _TempList[index]._CorrectChainese;
                    break;
                case 4:
                    _Word.text = _TempList[index]._CorrectEs;
                    _CorrectWord.text = _TempList[index]._CorrectEs;
                    break;
            }

            // The correct entry is removed before the distractor is drawn, so the wrong button
            // shows a different entry's meaning, which can still read the same if two entries
            // share that text. The removal also shrinks the pool toward the win check at the top.
            switch (_LanguageID_Meaning)
            {
                case 0:
                    // Each lambda captures the button field, and it stays attached until the
                    // RemoveAllListeners calls at the start of the next question.
                    _LeftBtm.GetComponent<Button>().onClick.AddListener(() => { _Correct(_LeftBtm); });
                    _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[index]._CorrectThai;
                    _CorrectMeaning.text = _TempList[index]._CorrectThai;
                    _TempList.RemoveAt(index);
                    _RightBtm.GetComponent<Button>().onClick.AddListener(() => { _NoCorrect(_RightBtm); });
                    // Range(0, Count) after the removal draws only from the remaining entries. The
                    // check at the top keeps at least two entries before the removal, so at least
                    // one is left here.
                    _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[UnityEngine.Random.Range(0, _TempList.Count)]._CorrectThai;
                    break;
                case 1:
                    _LeftBtm.GetComponent<Button>().onClick.AddListener(() => { _Correct(_LeftBtm); });
                    _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[index]._CorrectJap;
                    _CorrectMeaning.text = _TempList[index]._CorrectJap;
                    _TempList.RemoveAt(index);
                    _RightBtm.GetComponent<Button>().onClick.AddListener(() => { _NoCorrect(_RightBtm); });
                    _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[UnityEngine.Random.Range(0, _TempList.Count)]._CorrectJap;
                    break;
                case 2:
                    _LeftBtm.GetComponent<Button>().onClick.AddListener(() => { _Correct(_LeftBtm); });
                    _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[index]._CorrectEnglish;
                    _CorrectMeaning.text = _TempList[index]._CorrectEnglish;
                    _TempList.RemoveAt(index);
                    _RightBtm.GetComponent<Button>().onClick.AddListener(() => { _NoCorrect(_RightBtm); });
                    _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[UnityEngine.Random.Range(0, _TempList.Count)]._CorrectEnglish;
                    break;
                case 3:
                    _LeftBtm.GetComponent<Button>().onClick.AddListener(() => { _Correct(_LeftBtm); });
                    _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[index]._CorrectChainese;
                    _CorrectMeaning.text = _TempList[index]._CorrectChainese;
                    _TempList.RemoveAt(index);
                    _RightBtm.GetComponent<Button>().onClick.AddListener(() => { _NoCorrect(_RightBtm); });
                    _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[UnityEngine.Random.Range(0, _TempList.Count)]._CorrectChainese;
                    break;
                case 4:
                    _LeftBtm.GetComponent<Button>().onClick.AddListener(() => { _Correct(_LeftBtm); });
                    _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[index]._CorrectEs;
                    _CorrectMeaning.text = _TempList[index]._CorrectEs;
                    _TempList.RemoveAt(index);
                    _RightBtm.GetComponent<Button>().onClick.AddListener(() => { _NoCorrect(_RightBtm); });
                    _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[UnityEngine.Random.Range(0, _TempList.Count)]._CorrectEs;
                    break;
            }
        }
        else             // Right Btm is correct    ใบ้
        {
            // Mirrors the branch above with the roles of the two buttons swapped.
            int index = UnityEngine.Random.Range(0, _TempList.Count);
            switch (_LanguageID_Main)
            {
                case 0:
                    _Word.text = _TempList[index]._CorrectThai;
                    _CorrectWord.text = _TempList[index]._CorrectThai;
                    break;
                case 1:
                    _Word.text = _TempList[index]._CorrectJap;
                    _CorrectWord.text = _TempList[index]._CorrectJap;
                    break;
                case 2:
                    _Word.text = _TempList[index]._CorrectEnglish;
                    _CorrectWord.text = _TempList[index]._CorrectEnglish;
                    break;
                case 3:
                    _Word.text = _TempList[index]._CorrectChainese;
                    _CorrectWord.text = _TempList[index]._CorrectChainese;
                    break;
                case 4:
                    _Word.text = _TempList[index]._CorrectEs;
                    _CorrectWord.text = _TempList[index]._CorrectEs;
                    break;
            }

            switch (_LanguageID_Meaning)
            {
                case 0:
                    _RightBtm.GetComponent<Button>().onClick.AddListener(() => { _Correct(_RightBtm); });
                    _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[index]._CorrectThai;
                    _CorrectMeaning.text = _TempList[index]._CorrectThai;
                    _TempList.RemoveAt(index);
                    _LeftBtm.GetComponent<Button>().onClick.AddListener(() => { _NoCorrect(_LeftBtm); });
                    _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[UnityEngine.Random.Range(0, _TempList.Count)]._CorrectThai;
                    break;
                case 1:
                    _RightBtm.GetComponent<Button>().onClick.AddListener(() => { _Correct(_RightBtm); });
                    _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[index]._CorrectJap;
                    _CorrectMeaning.text = _TempList[index]._CorrectJap;
                    _TempList.RemoveAt(index);
                    _LeftBtm.GetComponent<Button>().onClick.AddListener(() => { _NoCorrect(_LeftBtm); });
                    _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[UnityEngine.Random.Range(0, _TempList.Count)]._CorrectJap;
                    break;
                case 2:
                    _RightBtm.GetComponent<Button>().onClick.AddListener(() => { _Correct(_RightBtm); });
                    _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[index]._CorrectEnglish;
                    _CorrectMeaning.text = _TempList[index]._CorrectEnglish;
                    _TempList.RemoveAt(index);
                    _LeftBtm.GetComponent<Button>().onClick.AddListener(() => { _NoCorrect(_LeftBtm); });
                    _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[UnityEngine.Random.Range(0, _TempList.Count)]._CorrectEnglish;
                    break;
                case 3:
                    _RightBtm.GetComponent<Button>().onClick.AddListener(() => { _Correct(_RightBtm); });
                    _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[index]._CorrectChainese;
                    _CorrectMeaning.text = _TempList[index]._CorrectChainese;
                    _TempList.RemoveAt(index);
                    _LeftBtm.GetComponent<Button>().onClick.AddListener(() => { _NoCorrect(_LeftBtm); });
                    _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[UnityEngine.Random.Range(0, _TempList.Count)]._CorrectChainese;
                    break;
                case 4:
                    _RightBtm.GetComponent<Button>().onClick.AddListener(() => { _Correct(_RightBtm); });
                    _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[index]._CorrectEs;
                    _CorrectMeaning.text = _TempList[index]._CorrectEs;
                    _TempList.RemoveAt(index);
                    _LeftBtm.GetComponent<Button>().onClick.AddListener(() => { _NoCorrect(_LeftBtm); });
                    _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().text = _TempList[UnityEngine.Random.Range(0, _TempList.Count)]._CorrectEs;
                    break;
            }
        }
    }

    /// <summary>
    /// Plays the same attack and delayed weapon switch as _Correct, without changing the score or
    /// drawing a new word.
    /// </summary>
    public void _CorrectFirstStep()
    {
        _Player.GetComponent<CharacterWeaponController>().Attack();
        _Player.GetComponent<CharacterWeaponController>().ResetAttack();
        // _ChangeGun is invoked by name half a second after the attack, so renaming it would stop
        // the switch without any compile error.
        Invoke("_ChangeGun", 0.5f);
    }

    /// <summary>
    /// Correct-answer handler wired by _GenarateWord. It attacks, schedules the weapon switch,
    /// moves the score and draws the next question, which can end a category run with a win.
    /// </summary>
    public void _Correct(GameObject button)
    {
        Debug.Log("Correct");
        _Player.GetComponent<CharacterWeaponController>().Attack();
        _Player.GetComponent<CharacterWeaponController>().ResetAttack();
        Invoke("_ChangeGun", 0.5f);
        if (_isFreeMode==false)
        {
            // In a category run the score counts down the remaining words, which matches the
            // entries still in the pool plus the one just answered.
            _Score--;
        }
        else
        {
            _Score++;
        }
        _ScoreText.text = "" + _Score;
        // Called last so the new score is already shown when a win panel may appear inside
        // _GenarateWord.
        _GenarateWord();
    }

    /// <summary>
    /// Runs half a second after each correct answer through Invoke. It needs _Player to still be
    /// the live instance created by _Respwan.
    /// </summary>
    void _ChangeGun()
    {
        _Player.GetComponent<CharacterWeaponController>().SwitchWeapon();
    }

    /// <summary>
    /// Wrong-answer handler. It speeds up every zombie, kills the player, stops spawning, swaps the
    /// play panel for the game over panel, starts the score animation and shows ads. Once _isDead
    /// is set, further clicks only hide _BG.
    /// </summary>
    public void _NoCorrect(GameObject button)
    {
        _BG.SetActive(false);
        if (_isDead == false)
        {



            Debug.Log("No Correct");
            GameObject[] zombies = GameObject.FindGameObjectsWithTag("Enemy");
            for (int j = 0; j < zombies.Length; j++)
            {
                // Adds 50 to each zombie's current speed, so the increase builds on whatever speed
                // each one has at that moment.
                zombies[j].GetComponent<LittleZombieController>().CurrentHorizontalSpeed += 50;
            }
            // Requires the Tommy component on the spawned player, whose ActionDead handles the
            // death on the character's side.
            _Player.GetComponent<Tommy>().ActionDead();
            _ZombieHole.GetComponent<HoldSpawnZombie>().enabled = false;
            _GameOverPanel.SetActive(true);
            _GamePlayPanel.SetActive(false);

            // Started by name, so the method must remain an IEnumerator called _CountingScore.
            StartCoroutine("_CountingScore");
            _ShowAd();

            _ShowBanner();
            // Stays set until _Respwan clears it for the next run.
            _isDead = true;
        }
    }

    void HighScoreCheck(bool result)
    {
        if (result)
        {
            Debug.Log("score submission successful");
        }
        else
        {
            Debug.Log("score submission failed");

        }
    }

    /// <summary>
    /// Fills the game over panel. A category run shows the missed word and meaning. Free mode
    /// counts the score up on screen, compares it with the stored high score for the current pair,
    /// and saves and reports a new record.
    /// </summary>
    IEnumerator _CountingScore()
    {
        if (_isFreeMode == false)
        {
            // The last question's word and meaning stay visible, and the score texts are hidden
            // because the category score counts down rather than measuring success.
            _CorrectMeaning.gameObject.SetActive(true);
            _CorrectWord.gameObject.SetActive(true);
            _GameOverScoreText.gameObject.SetActive(false);
            _HighScoreText.gameObject.SetActive(false);
        }
        else
        {
            _CorrectMeaning.gameObject.SetActive(false);
            _CorrectWord.gameObject.SetActive(false);
            _GameOverScoreText.gameObject.SetActive(true);
            _HighScoreText.gameObject.SetActive(true);
            if (_Score != 0)
            {
                // Runs _Score + 1 steps of 1/_Score seconds each. A score of 4 shows 0 to 4 at
                // 0.25-second intervals, 1.25 seconds in all. A score of 0 takes the separate
                // branch because 1f / 0 would make an infinite wait.
                for (int i = 0; i <= _Score; i++)
                {
                    _GameOverScoreText.text = "Scores :" + "\n" + i;
                    yield return new WaitForSeconds(1f / _Score);
                }
            }
            else
            {
                _GameOverScoreText.text = "Scores :" + "\n" + "0";
            }
            // Each pair, in either order, has its own PlayerPrefs key, and GetInt yields 0 when
            // nothing is saved. With equal ids no branch runs, and _HighScore keeps whatever value
            // it last held.
            if (_LanguageID_Main == 0 && _LanguageID_Meaning == 1 ||
                    _LanguageID_Main == 1 && _LanguageID_Meaning == 0)
            {
                _HighScore = PlayerPrefs.GetInt("HighScore_TH_JP");
            }
            else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 2 ||
                     _LanguageID_Main == 2 && _LanguageID_Meaning == 0)
            {
                _HighScore = PlayerPrefs.GetInt("HighScore_TH_ED");
            }
            else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 3 ||
                      _LanguageID_Main == 3 && _LanguageID_Meaning == 0)
            {
                _HighScore = PlayerPrefs.GetInt("HighScore_TH_CH");
            }
            else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 1 ||
                      _LanguageID_Main == 1 && _LanguageID_Meaning == 2)
            {
                _HighScore = PlayerPrefs.GetInt("HighScore_ED_JP");
            }
            else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 3 ||
                     _LanguageID_Main == 3 && _LanguageID_Meaning == 2)
            {
                _HighScore = PlayerPrefs.GetInt("HighScore_ED_CH");
            }
            else if (_LanguageID_Main == 1 && _LanguageID_Meaning == 3 ||
                     _LanguageID_Main == 3 && _LanguageID_Meaning == 1)
            {
                _HighScore = PlayerPrefs.GetInt("HighScore_JP_CH");
            }

            
            /* ------------------------Spanish --------------------*/
            else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 4 ||
            _LanguageID_Main == 4 && _LanguageID_Meaning == 0)
            {
                _HighScore = PlayerPrefs.GetInt("HighScore_ES_TH");
            }
            else if (_LanguageID_Main == 1 && _LanguageID_Meaning == 4 ||
             _LanguageID_Main == 4 && _LanguageID_Meaning == 1)
            {
                _HighScore = PlayerPrefs.GetInt("HighScore_ES_JAP");
            }
            else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 4 ||
            _LanguageID_Main == 4 && _LanguageID_Meaning == 2)
            {
                _HighScore = PlayerPrefs.GetInt("HighScore_ES_ENG");
            }
            else if (_LanguageID_Main == 3 && _LanguageID_Meaning == 4 ||
            _LanguageID_Main == 4 && _LanguageID_Meaning == 3)
            {
                _HighScore = PlayerPrefs.GetInt("HighScore_ES_CH");
            }

            // Only a strictly greater score counts, so tying the record leaves the new-record
            // marker hidden.
            if (_Score > _HighScore)
            {
                // The field becomes the new record before the branches below save and report it.
                _HighScore = _Score;
                if (_LanguageID_Main == 0 && _LanguageID_Meaning == 1 ||
                     _LanguageID_Main == 1 && _LanguageID_Meaning == 0)
                {
                    // Social.ReportScore sends the value to the named leaderboard through the
                    // active social platform, and the empty callback ignores the outcome.
                    Social.ReportScore(_HighScore, "LEADERBOARD_ID_TH_JP", (bool success) => { });
                    PlayerPrefs.SetInt("HighScore_TH_JP", _HighScore);
                }
                else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 2 ||
                     _LanguageID_Main == 2 && _LanguageID_Meaning == 0)
                {
                    Social.ReportScore(_HighScore, "LEADERBOARD_ID_TH_EN", (bool success) => { });
                    PlayerPrefs.SetInt("HighScore_TH_ED", _HighScore);
                }
                else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 3 ||
                      _LanguageID_Main == 3 && _LanguageID_Meaning == 0)
                {
                    Social.ReportScore(_HighScore, "LEADERBOARD_ID_TH_CH", (bool success) => { });
                    PlayerPrefs.SetInt("HighScore_TH_CH", _HighScore);
                }
                else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 1 ||
                      _LanguageID_Main == 1 && _LanguageID_Meaning == 2)
                {
                    Social.ReportScore(_HighScore, "LEADERBOARD_ID_EN_JP", (bool success) => { });
                    PlayerPrefs.SetInt("HighScore_ED_JP", _HighScore);
                }
                else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 3 ||
                     _LanguageID_Main == 3 && _LanguageID_Meaning == 2)
                {
                    Social.ReportScore(_HighScore, "LEADERBOARD_ID_EN_CH", (bool success) => { });
                    PlayerPrefs.SetInt("HighScore_ED_CH", _HighScore);
                }
                else if (_LanguageID_Main == 1 && _LanguageID_Meaning == 3 ||
                     _LanguageID_Main == 3 && _LanguageID_Meaning == 1)
                {
                    Social.ReportScore(_HighScore, "LEADERBOARD_ID_JP_CH", (bool success) => { });
                    PlayerPrefs.SetInt("HighScore_JP_CH", _HighScore);
                }

                /* ------------------------------Spanish --------------------------*/
                else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 4 ||
                  _LanguageID_Main == 4 && _LanguageID_Meaning == 0)
                {
                    Social.ReportScore(_HighScore, "LEADERBOARD_ID_ES_TH", (bool success) => { });
                    PlayerPrefs.SetInt("HighScore_ES_TH", _HighScore);
                }
                else if (_LanguageID_Main == 1 && _LanguageID_Meaning == 4 ||
                    _LanguageID_Main == 4 && _LanguageID_Meaning == 1)
                {
                    // This branch and the next two save the record only to PlayerPrefs, with no
                    // leaderboard report.
                    PlayerPrefs.SetInt("HighScore_ES_JAP", _HighScore);
                }
                else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 4 ||
                    _LanguageID_Main == 4 && _LanguageID_Meaning == 2)
                {
                    PlayerPrefs.SetInt("HighScore_ES_ENG", _HighScore);
                }
                else if (_LanguageID_Main == 3 && _LanguageID_Meaning == 4 ||
                    _LanguageID_Main == 4 && _LanguageID_Meaning == 3)
                {
                    PlayerPrefs.SetInt("HighScore_ES_CH", _HighScore);
                }

                // Marker stays visible until _DestoryLevelObject hides it on replay.
                _NewHighScore.SetActive(true);
            }
            else
            {
                _NewHighScore.SetActive(false);
            }
            // Shows the stored record, which equals the current score when it was just beaten.
            _HighScoreText.text = "High Score" + "\n" + _HighScore;
        }
    }

    /// <summary>
    /// Replay handler. It destroys everything under _LevelContant and every enemy, hides the
    /// new-record marker and starts the same level again through _Respwan. Destroy takes effect at
    /// the end of the frame, so removing children inside the foreach does not change what the loop
    /// visits.
    /// </summary>
    public void _DestoryLevelObject()       //เล่นใหม่
    {
        foreach (Transform child in _LevelContant.transform)
        {
            Destroy(child.gameObject);
        }
        GameObject[] zombies = GameObject.FindGameObjectsWithTag("Enemy");
        for (int i = 0; i < zombies.Length; i++)
        {
            Destroy(zombies[i]);
        }
        _NewHighScore.SetActive(false);
        _Respwan();
    }
    /// <summary>
    /// Runs the same cleanup as replay without starting a new run. Spawning and the panels are left
    /// as they are.
    /// </summary>
    public void _BackToMenu()
    {
        foreach (Transform child in _LevelContant.transform)
        {
            Destroy(child.gameObject);
        }
        GameObject[] zombies = GameObject.FindGameObjectsWithTag("Enemy");
        for (int i = 0; i < zombies.Length; i++)
        {
            Destroy(zombies[i]);
        }
    }
    /// <summary>
    /// Only triggers an attack on the current player. Score and run state are untouched.
    /// </summary>
    public void _GameOverRespwan()   // เกม over คลิ๊กให้เปิดปล่่อยหมัด
    {
        _Player.GetComponent<CharacterWeaponController>().Attack();
    }

    /// <summary>
    /// Main language selector. It re-enables every _SubBtm, disables the one for this id, sets the
    /// question fonts, sizes and labels, then stores the id in the field and in PlayerPrefs. The
    /// argument must be a valid index into _SubBtm.
    /// </summary>
    public void _SelectMainLag(int i)
    {
        foreach (var item in _SubBtm)
        {
            item.GetComponent<Button>().interactable = true;
        }
        // Disables the other side's button for this language so one language cannot be both main
        // and meaning.
        _SubBtm[i].GetComponent<Button>().interactable = false;

        switch (i)
        {
            case 0:
                _Word.font = _ThaiFont;
                _Word.fontSize = 200;
                _MainLagBtm.text = "Thai";
                _CorrectWord.font = _ThaiFont;
                _CorrectWord.fontSize = 300;
                _MiniTitle.text = "Thai";
                _MiniTitle02.text = "Thai";
                _CalMiniTitle.text = "Thai";
                _CalMiniTitle02.text = "Thai";
                break;
            case 1:
                _Word.font = _JapFont;
                _Word.fontSize = 64;
                _MainLagBtm.text = "Japan";
                _MiniTitle.text = "Japan";
                _MiniTitle02.text = "Japan";
                _CalMiniTitle.text = "Japan";
                _CalMiniTitle02.text = "Japan";
                _CorrectWord.font = _JapFont;
                break;
            case 2:
                _Word.font = _EnglishFont;
                _MainLagBtm.text = "English";
                _MiniTitle.text = "English";
                _MiniTitle02.text = "English";
                _CalMiniTitle.text = "English";
                _CalMiniTitle02.text = "English";
                _Word.fontSize = 100;
                _CorrectWord.font = _EnglishFont;
                break;
            case 3:
                _Word.font = _ChinaFont;
                _MainLagBtm.text = "Chinese";
                _MiniTitle.text = "Chinese";
                _MiniTitle02.text = "Chinese";
                _CalMiniTitle.text = "Chinese";
                _CalMiniTitle02.text = "Chinese";
                _CorrectWord.font = _ChinaFont;
                // Case 3 and case 4 set no font size, so _Word keeps the size from the previous
                // choice.
                break;
            case 4:
                _Word.font = _ChinaFont;
                _MainLagBtm.text = "Spanish";
                _MiniTitle.text = "Spanish";
                _MiniTitle02.text = "Spanish";
                _CalMiniTitle.text = "Spanish";
                _CalMiniTitle02.text = "Spanish";
                _CorrectWord.font = _ChinaFont;
                break;
        }
        _LanguageID_Main = i;
        // Saved right away, so Start restores this choice on the next launch.
        PlayerPrefs.SetInt("_LanguageID_Main", i);
    }

    /// <summary>
    /// Meaning language selector. It mirrors _SelectMainLag for the answer buttons and
    /// _CorrectMeaning, and disables the matching _MainBtm. It does not redraw the level markers;
    /// Start and _NotSelectedUser call _InitLevel for that.
    /// </summary>
    public void _SelectMeaingLag(int i)
    {
        _LanguageID_Meaning = i;
        PlayerPrefs.SetInt("_LanguageID_Meaning", i);

        foreach (var item in _MainBtm)
        {
            item.GetComponent<Button>().interactable = true;
        }
        _MainBtm[i].GetComponent<Button>().interactable = false;

        // Case 3 and case 4 keep the answer buttons' font size from the previous choice.
        switch (i)
        {
            case 0:
                _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().font = _ThaiFont;
                _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().font = _ThaiFont;
                _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().fontSize = 200;
                _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().fontSize = 200;
                _MeaningLagBtm.text = "Thai";
                _SubMiniTitle.text = "Thai";
                _SubMiniTitle02.text = "Thai";
                _CalShowMiniTitle.text = "Thai";
                _CalShowMiniTitle02.text = "Thai";
                _CorrectMeaning.font = _ThaiFont;
                break;
            case 1:
                _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().font = _JapFont;
                _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().font = _JapFont;
                _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().fontSize = 44;
                _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().fontSize = 44;
                _MeaningLagBtm.text = "Japan";
                _SubMiniTitle.text = "Japan";
                _SubMiniTitle02.text = "Japan";
                _CalShowMiniTitle.text = "Japan";
                _CalShowMiniTitle02.text = "Japan";
                _CorrectMeaning.font = _JapFont;
                break;
            case 2:
                _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().font = _EnglishFont;
                _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().font = _EnglishFont;
                _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().fontSize = 200;
                _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().fontSize = 200;
                _MeaningLagBtm.text = "English";
                _SubMiniTitle.text = "English";
                _SubMiniTitle02.text = "English";
                _CalShowMiniTitle.text = "English";
                _CalShowMiniTitle02.text = "English";
                _CorrectMeaning.font = _EnglishFont;
                break;
            case 3:
                _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().font = _ChinaFont;
                _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().font = _ChinaFont;
                _MeaningLagBtm.text = "Chinese";
                _SubMiniTitle.text = "Chinese";
                _SubMiniTitle02.text = "Chinese";
                _CalShowMiniTitle.text = "Chinese";
                _CalShowMiniTitle02.text = "Chinese";
                _CorrectMeaning.font = _ChinaFont;
                break;
            case 4:
                _LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().font = _ChinaFont;
                _RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().font = _ChinaFont;
                _MeaningLagBtm.text = "Spanish";
                _SubMiniTitle.text = "Spanish";
                _SubMiniTitle02.text = "Spanish";
                _CalShowMiniTitle.text = "Spanish";
                _CalShowMiniTitle02.text = "Spanish";
                _CorrectMeaning.font = _ChinaFont;
                break;
        }
    }

    /// <summary>
    /// If the pair is still the 0/0 default, this falls back to English main and Thai meaning. It
    /// then redraws the level markers for whichever pair is now set.
    /// </summary>
    public void _NotSelectedUser()
    {
        if (_LanguageID_Main == 0 && _LanguageID_Meaning == 0)
        {
            _SelectMainLag(2);
            _SelectMeaingLag(0);
        }
        _InitLevel();
    }

    /* -------------------------------------------------  Banner ------------*/
    private void RequestBanner()
    {
    }

    private void HandleBannerLoaded(object sender, EventArgs e)
    {
        // Read by _ShowBanner, which checks it before acting.
        _BannerIsLoad = true;
        Debug.Log("Banner is load");
    }

    public void _ShowBanner()
    {
        if(_BannerIsLoad ==true)
        {
        }
    }

    /* -------------------------------------------------  InterstitialAd ------------*/

    private void RequestInterstitial()
    {
    }

    private void HandleEventHandler(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Both the win path in _GenarateWord and the game over path in _NoCorrect call this. It
    /// forwards to the BearAds_Setting singleton's _ShowAds.
    /// </summary>
    public void _ShowAd()
    {
        BearAds_Setting.Instance._ShowAds();
    }

    public void _ShowAdNow()
    {
    }

    /// <summary>
    /// _Link, _RateUs and _MoreGame each open one fixed address through Application.OpenURL.
    /// </summary>
    public void _Link()
    {
        Application.OpenURL("https://docs.example/document/edit?usp=sharing");
    }

    public void _RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.EldaZa.WordZombie");
    }

    public void _MoreGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=EldaZa");
    }

    /// <summary>
    /// Free mode shares a screenshot of the current screen, and a category run shares only the
    /// store link as text.
    /// </summary>
    public void _Shares()
    {
        if (_isFreeMode)
        {
           // The capture runs as a coroutine so that it can wait for the end of the frame before
           // reading pixels.
           StartCoroutine(TakeSSAndShare());
            Debug.Log("Share SS");
        }
        else
        {
            Debug.Log("Share Link");
            new NativeShare().SetText("https://play.google.com/store/apps/details?id=com.EldaZa.WordZombie").Share();
        }
    }

    
    /// <summary>
    /// Captures the screen into a PNG in the temporary cache folder, then hands the file to
    /// NativeShare together with a subject line and the store link as text.
    /// </summary>
    private IEnumerator TakeSSAndShare()
    {
        // ReadPixels reads the current render target, and the frame is only complete after
        // WaitForEndOfFrame; reading earlier would capture a partly drawn frame.
        yield return new WaitForEndOfFrame();
        

        // RGB24 without mipmaps, sized to the screen so that the Rect below covers it exactly.
        Texture2D ss = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        ss.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        ss.Apply();

        // The same file name is used every time, so each share overwrites the previous image.
        string filePath = Path.Combine(Application.temporaryCachePath, "shared img.png");

        File.WriteAllBytes(filePath, ss.EncodeToPNG());

        // To avoid memory leaks
        Destroy(ss);

        new NativeShare().AddFile(filePath)
               .SetSubject("Have fun with vocabulary. Survive from the evil zombies.")
            .SetText("https://play.google.com/store/apps/details?id=com.EldaZa.WordZombie")
            .Share();

    }
    /// <summary>
    /// _ContantCatalog is the parent for catalog rows, and _WordCatalog is the row prefab whose
    /// first two children carry Text components.
    /// </summary>
    public GameObject _ContantCatalog;
    public GameObject _WordCatalog;

    /// <summary>
    /// Opens help for the level just played from the game over panel. In free mode the id is 999,
    /// which no case in _Help matches, so the list shown is whatever _StoreListCatagoly last held.
    /// </summary>
    public void _GameOver_Help()
    {
        _Help(_SelectLevel_Id);
    }

    /// <summary>
    /// Opens the word list for the category with id i. The old catalog rows are removed before new
    /// ones are added.
    /// </summary>
    public void _Help(int i)
    {
        // Destroy is deferred to the end of the frame, so the old rows are still in the hierarchy
        // while the new ones are added this frame.
        foreach (Transform child in _ContantCatalog.transform)
        {
            Destroy(child.gameObject);
        }

        // Uses the same id-to-list mapping as _Respwan. An id with no case keeps the previous
        // list.
        switch (i)
        {
            case 0:
                _StoreListCatagoly = _Color;
                break;
            case 1:
                _StoreListCatagoly = _Animals;
                break;
            case 2:
                _StoreListCatagoly = _Adjective;
                break;
            case 3:
                _StoreListCatagoly = _Adverbs;
                break;
            case 4:
                _StoreListCatagoly = _Body;
                break;
            case 5:
                _StoreListCatagoly = _Clothes;
                break;
            case 6:
                _StoreListCatagoly = _Cooking;
                break;
            case 7:
                _StoreListCatagoly = _Days;
                break;
            case 8:
                _StoreListCatagoly = _Months;
                break;
            case 9:
                _StoreListCatagoly = _Vegetables;
                break;
            case 10:
                _StoreListCatagoly = _Tools;
                break;
            case 11:
                _StoreListCatagoly = _Transportation;
                break;
            case 12:
                _StoreListCatagoly = _Weather;
                break;
            case 13:
                _StoreListCatagoly = _Family;
                break;
            case 14:
                _StoreListCatagoly = _ClassRoom;
                break;
            case 15:
                _StoreListCatagoly = _Fruit;
                break;
            case 16:
                _StoreListCatagoly = _House;
                break;
            case 17:
                _StoreListCatagoly = _CarPart;
                break;
            case 18:
                _StoreListCatagoly = _Dessert;
                break;
            case 19:
                _StoreListCatagoly = _Building;
                break;
            case 20:
                _StoreListCatagoly = _Restaurant;
                break;
            case 21:
                _StoreListCatagoly = _Bank;
                break;
            case 22:
                _StoreListCatagoly = _JobPart01;
                break;
            case 23:
                _StoreListCatagoly = _JobPart02;
                break;
            case 24:
                _StoreListCatagoly = _Direction;
                break;
            case 25:
                _StoreListCatagoly = _PrepositionPart1;
                break;
            case 26:
                _StoreListCatagoly = _PrepositionPart2;
                break;
            case 27:
                _StoreListCatagoly = Sport;
                break;
            case 28:
                _StoreListCatagoly = Beverages_Part1;
                break;
            case 29:
                _StoreListCatagoly = Food_Part1;
                break;
            case 30:
                _StoreListCatagoly = Vehicles;
                break;
            case 31:
                _StoreListCatagoly = Subjects;
                break;
            case 32:
                _StoreListCatagoly = SciencePart1_Hard;
                break;
            case 33:
                _StoreListCatagoly = GeographyPart1_Hard;
                break;
            case 34:
                _StoreListCatagoly = HistoryPart1_Hard;
                break;
            case 35:
                _StoreListCatagoly = EngineeringPart1_Hard;
                break;
            case 36:
                _StoreListCatagoly = BusinessPart1_Hard;
                break;
        }

        // One row per entry. Child 0 and child 1 are the two columns of the row: the main
        // language in child 0 and the meaning in child 1, for every pair below.
        foreach (var item in _StoreListCatagoly)
        {
            var row = Instantiate(_WordCatalog,
                                      Vector2.zero, Quaternion.identity);

            // Setting parent keeps the world transform, so the local scale is reset to one
            // afterwards to cancel any scaling inherited from the container.
            row.transform.parent = _ContantCatalog.transform;
            row.transform.localScale = Vector3.one;
            // This check stands apart from the else-if chain below. For the 0/1 pair none of the
            // chain's conditions match, so only this block writes the row.
            if (_LanguageID_Main == 0 && _LanguageID_Meaning == 1)
            {
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectThai;
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectJap;
            }
           
            // Equal ids, such as 0/0, match no branch, so the row keeps the prefab's own texts.
            if (_LanguageID_Main == 1 && _LanguageID_Meaning == 0)
            {
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectThai;
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectJap;
            }
            else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 2)
            {
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectThai;
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectEnglish;
            }
            else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 0)
            {
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectEnglish;
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectThai;
            }
            else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 3)
            {
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectThai;
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectChainese;
            }
            else if (_LanguageID_Main == 3 && _LanguageID_Meaning == 0)
            {
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectThai;
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectChainese;
            }
            else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 1)
            {
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectEnglish;
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectJap;
            }
            else if (_LanguageID_Main == 1 && _LanguageID_Meaning == 2)
            {
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectEnglish;
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectJap;
            }
            else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 3)
            {
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectEnglish;
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectChainese;
            }
            else if (_LanguageID_Main == 3 && _LanguageID_Meaning == 2)
            {
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectChainese;
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectEnglish;
            }
            else if (_LanguageID_Main == 3 && _LanguageID_Meaning == 1)
            {
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectChainese;
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectJap;

            }
            else if (_LanguageID_Main == 1 && _LanguageID_Meaning == 3)
            {
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectChainese;
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectJap;

            }

            else if (_LanguageID_Main == 0 && _LanguageID_Meaning == 4)
            {
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectThai;
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectEs;
            }
            else if (_LanguageID_Main == 4 && _LanguageID_Meaning == 0)
            {
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectThai;
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectEs;
            }

            else if (_LanguageID_Main == 1 && _LanguageID_Meaning == 4)
            {
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectJap;
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectEs;

            }
            else if (_LanguageID_Main == 4 && _LanguageID_Meaning == 1)
            {
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectEs;
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectJap;

            }
            else if (_LanguageID_Main == 2 && _LanguageID_Meaning == 4)
            {
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectEnglish;
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectEs;
            }
            else if (_LanguageID_Main == 4 && _LanguageID_Meaning == 2)
            {
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectEnglish;
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectEs;
            }
            else if (_LanguageID_Main == 3 && _LanguageID_Meaning == 4)
            {
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectChainese;
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectEs;
            }
            else if (_LanguageID_Main == 4 && _LanguageID_Meaning == 3)
            {
                row.transform.GetChild(1).gameObject.GetComponent<Text>().text = item._CorrectChainese;
                row.transform.GetChild(0).gameObject.GetComponent<Text>().text = item._CorrectEs;
            }
        }
    }
    /// <summary>
    /// The list most recently shown by _Help. It refers to a category list rather than a copy, and
    /// it starts out empty.
    /// </summary>
    public List<_DataStore> _StoreListCatagoly = new List<_DataStore>();
}
