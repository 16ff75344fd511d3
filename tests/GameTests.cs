/*
 * Drives ZombieScript end to end through the scene that Program.LoadScene builds. It moves the
 * engine clock forward with Program.RunFrames and clicks answer buttons by invoking their onClick
 * listeners directly. Load points PlayerPrefs at a new temporary file unless a path is passed, so
 * saved progress only shows up when two loads share one prefs path. Pair, Answer and Clear build
 * on Load: Pair picks a language pair, Answer answers one word, and Clear answers rightly until
 * the win panel shows. The scene, clock and prefs are static, so tests run one at a time and each
 * one calls Load again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's scene, clock and prefs are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each of the game's jobs, run from the start through the example's scene and ZombieScript's own
/// handlers, then the rules they rest on.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Sets PLAYERPREFS_FILE before the scene loads, so whatever prefs are read while loading come
    /// from that file. The 0.1 s of frames that follows counts toward any timing a test measures
    /// from the load.
    /// </summary>
    static ZombieScript Load(string prefs = null)
    {
        // Path.GetTempFileName creates a new empty file on each call, so every Load without a path
        // begins with nothing saved, as on a first run.
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs ?? Path.GetTempFileName());
        var zombie = Program.LoadScene();
        Program.RunFrames(0.1f);
        return zombie;
    }

    /// <summary>
    /// Loads the scene, then picks the word language and the meaning language by index, in the
    /// order Word uses: 0 _CorrectThai, 1 _CorrectJap, 2 _CorrectEnglish, 3 _CorrectChainese, 4
    /// _CorrectEs. For example, Pair(2, 0) gives English words with Thai meanings.
    /// </summary>
    static ZombieScript Pair(int main, int meaning, string prefs = null)
    {
        var zombie = Load(prefs);
        // Main is chosen first. In every call in this class the main and meaning indices differ,
        // and the tests show that each choice disables the same index on the other side's buttons.
        zombie._SelectMainLag(main);
        zombie._SelectMeaingLag(meaning);
        return zombie;
    }

    /// <summary>
    /// Reads a button's caption from the Text on its first child. For the answer buttons, this is
    /// the meaning shown on that side.
    /// </summary>
    static string Label(GameObject button)
    {
        return button.transform.GetChild(0).gameObject.GetComponent<Text>().text;
    }

    /// <summary>
    /// Clicks the button whose label is the right meaning, or the other one.
    /// </summary>
    static void Answer(ZombieScript zombie, bool right)
    {
        // Compares the left caption with _CorrectMeaning to find which side holds the right
        // meaning. It clicks that side when right is true and the other side when false. Example:
        // the left side holds the correct meaning and right is false, so leftIsRight == right is
        // false and the right button is clicked.
        var leftIsRight = Label(zombie._LeftBtm) == zombie._CorrectMeaning.text;
        (leftIsRight == right ? zombie._LeftBtm : zombie._RightBtm).GetComponent<Button>().onClick.Invoke();
    }

    /// <summary>
    /// Plays category id to a win: it selects the category, starts it, and answers rightly until
    /// _WinPanel is active. As the win test checks, a category of n entries takes n - 1 right
    /// answers.
    /// </summary>
    static void Clear(ZombieScript zombie, int id)
    {
        zombie._ReselectedLevel(id);
        zombie._StartGame();
        while (!zombie._WinPanel.activeSelf)
        {
            Answer(zombie, true);
        }
    }

    /// <summary>
    /// Captures what the action writes to Console.Out, which is how these tests see opened URLs,
    /// shares and leaderboard posts. The finally block puts the previous writer back even if the
    /// action throws.
    /// </summary>
    static string Output(Action action)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>
    /// Returns an entry's word for a language index. The array order fixes what each index means
    /// for Pair and the language buttons.
    /// </summary>
    static string Word(ZombieScript._DataStore entry, int language)
    {
        return new[] { entry._CorrectThai, entry._CorrectJap, entry._CorrectEnglish, entry._CorrectChainese, entry._CorrectEs }[language];
    }

    /// <summary>
    /// Counts the live objects tagged Enemy, which are the spawned zombies.
    /// </summary>
    static int Zombies()
    {
        return GameObject.FindGameObjectsWithTag("Enemy").Length;
    }

    /// <summary>
    /// With fresh prefs, the picker (_Change) is open and the social user is signed in straight
    /// after loading. _WhatNew appears once 1.5 s have passed since the load began.
    /// </summary>
    [Fact]
    public void FirstRunOpensThePickerAndWhatsNewAfterASecondAndAHalf()
    {
        var zombie = Load();
        Assert.True(zombie._Change.activeSelf);
        Assert.True(Social.localUser.authenticated);
        // Load already ran 0.1 s, so the clock now stands at 1.4 s, just short of the 1.5 s mark.
        Program.RunFrames(1.3f);
        Assert.False(zombie._WhatNew.activeSelf);
        // A further 0.2 s takes the clock to 1.6 s, past the mark.
        Program.RunFrames(0.2f);
        Assert.True(zombie._WhatNew.activeSelf);
    }

    [Fact]
    public void ASavedPairIsAppliedWithItsClearedMarkersAtTheNextStart()
    {
        // One prefs file serves both loads, so the second load reads what the first one saved.
        var prefs = Path.GetTempFileName();
        Clear(Pair(2, 0, prefs), 5);
        var zombie = Load(prefs);
        // On the second load, the picker stays closed and the saved pair is shown. Only category 5
        // has its cleared marker, which is child 1 of its world button.
        Assert.False(zombie._Change.activeSelf);
        Assert.Equal("English", zombie._MainLagBtm.text);
        Assert.Equal("Thai", zombie._MeaningLagBtm.text);
        // Main index 2 disables meaning button 2, and meaning index 0 disables main button 0.
        Assert.False(zombie._SubBtm[2].GetComponent<Button>().interactable);
        Assert.False(zombie._MainBtm[0].GetComponent<Button>().interactable);
        Assert.True(zombie._World01_Set[5].transform.GetChild(1).gameObject.activeSelf);
        Assert.False(zombie._World01_Set[4].transform.GetChild(1).gameObject.activeSelf);
    }

    [Fact]
    public void MainLanguageSetsTheWordFontTitlesAndDisablesThatMeaningButton()
    {
        // Choosing main index 1 puts _JapFont at size 64 on the word and correct-word texts,
        // writes "Japan" into all five main titles, disables only meaning button 1, and saves 1
        // under _LanguageID_Main.
        var zombie = Load();
        zombie._SelectMainLag(1);
        Assert.Same(zombie._JapFont, zombie._Word.font);
        Assert.Equal(64, zombie._Word.fontSize);
        Assert.Same(zombie._JapFont, zombie._CorrectWord.font);
        foreach (var title in new[] { zombie._MainLagBtm, zombie._MiniTitle, zombie._MiniTitle02, zombie._CalMiniTitle, zombie._CalMiniTitle02 })
        {
            Assert.Equal("Japan", title.text);
        }
        Assert.False(zombie._SubBtm[1].GetComponent<Button>().interactable);
        Assert.True(zombie._SubBtm[0].GetComponent<Button>().interactable);
        Assert.Equal(1, PlayerPrefs.GetInt("_LanguageID_Main"));
    }

    [Fact]
    public void MeaningLanguageSetsTheAnswerFontsTitlesAndDisablesThatMainButton()
    {
        // Choosing meaning index 3 puts _ChinaFont on both answer captions and on _CorrectMeaning,
        // writes "Chinese" into all five meaning titles, disables only main button 3, and saves 3
        // under _LanguageID_Meaning.
        var zombie = Load();
        zombie._SelectMeaingLag(3);
        Assert.Same(zombie._ChinaFont, zombie._LeftBtm.transform.GetChild(0).gameObject.GetComponent<Text>().font);
        Assert.Same(zombie._ChinaFont, zombie._RightBtm.transform.GetChild(0).gameObject.GetComponent<Text>().font);
        Assert.Same(zombie._ChinaFont, zombie._CorrectMeaning.font);
        foreach (var title in new[] { zombie._MeaningLagBtm, zombie._SubMiniTitle, zombie._SubMiniTitle02, zombie._CalShowMiniTitle, zombie._CalShowMiniTitle02 })
        {
            Assert.Equal("Chinese", title.text);
        }
        Assert.False(zombie._MainBtm[3].GetComponent<Button>().interactable);
        Assert.True(zombie._MainBtm[2].GetComponent<Button>().interactable);
        Assert.Equal(3, PlayerPrefs.GetInt("_LanguageID_Meaning"));
    }

    [Fact]
    public void NoChoiceDefaultsToEnglishWordsWithThaiMeaningsAndRefreshesMarkers()
    {
        var zombie = Load();
        // _NotSelectedUser redraws the markers from this in-memory array, so setting element 3 by
        // hand lights category 3 under the default pair, which is main 2 and meaning 0.
        zombie._LevelClear_TH_EG[3] = true;
        zombie._NotSelectedUser();
        Assert.Equal(2, zombie._LanguageID_Main);
        Assert.Equal(0, zombie._LanguageID_Meaning);
        Assert.True(zombie._World01_Set[3].transform.GetChild(1).gameObject.activeSelf);

        // With a pair already chosen, _NotSelectedUser keeps it instead of falling back to the
        // default.
        zombie = Pair(1, 3);
        zombie._NotSelectedUser();
        Assert.Equal(1, zombie._LanguageID_Main);
        Assert.Equal(3, zombie._LanguageID_Meaning);
    }

    [Fact]
    public void StartingACategoryShowsThePromptSpawnsThePlayerAndDealsAWord()
    {
        // Selecting category 1 under English–Thai shows the ready prompt with its Thai yes and no
        // captions. It also sets the counter to the size of _Animals, spawns the player under
        // _LevelContant, turns the hole on, and leaves the first panel up until _StartGame.
        var zombie = Pair(2, 0);
        zombie._ReselectedLevel(1);
        Assert.Equal("Are you Ready ?", zombie._Text0.GetComponent<Text>().text);
        Assert.Equal("ใช่", Label(zombie._Btm001));
        Assert.Equal("ไม่", Label(zombie._Btm002));
        Assert.Equal(zombie._Animals.Count.ToString(), zombie._ScoreText.text);
        Assert.Same(zombie._Player.transform.parent, zombie._LevelContant.transform);
        Assert.True(zombie._ZombieHole.GetComponent<HoldSpawnZombie>().enabled);
        Assert.True(zombie._FirstPanel.activeSelf);
        Assert.False(zombie._Btm01.activeSelf);
        // Finds the dealt entry by its English word. One answer button must hold that entry's Thai
        // meaning, and the other must hold the Thai meaning of a different entry in the same
        // category.
        var entry = zombie._Animals.Find(item => item._CorrectEnglish == zombie._Word.text);
        Assert.Equal(entry._CorrectThai, zombie._CorrectMeaning.text);
        var labels = new List<string> { Label(zombie._LeftBtm), Label(zombie._RightBtm) };
        Assert.Contains(entry._CorrectThai, labels);
        labels.Remove(entry._CorrectThai);
        Assert.Contains(zombie._Animals, item => item != entry && item._CorrectThai == labels[0]);

        zombie._StartGame();
        Assert.True(zombie._Btm01.activeSelf && zombie._Btm02.activeSelf && zombie._Text.activeSelf);
        Assert.False(zombie._FirstPanel.activeSelf);
    }

    [Fact]
    public void ARightAnswerAttacksCountsDownAndDealsAWordNotAskedBefore()
    {
        // One right answer lowers the counter from n to n - 1 and deals a word that has not been
        // asked yet.
        var zombie = Pair(0, 2);
        zombie._ReselectedLevel(1);
        zombie._StartGame();
        var asked = new List<string> { zombie._Word.text };
        Answer(zombie, true);
        Assert.Equal((zombie._Animals.Count - 1).ToString(), zombie._ScoreText.text);
        Assert.DoesNotContain(zombie._Word.text, asked);
        var weapons = zombie._Player.transform;
        // At 0.4 s after the click, weapon child 0 is active. By 0.6 s, child 0 is off and child 1
        // is on.
        Program.RunFrames(0.4f);
        Assert.True(weapons.GetChild(0).gameObject.activeSelf);
        Program.RunFrames(0.2f);
        Assert.False(weapons.GetChild(0).gameObject.activeSelf);
        Assert.True(weapons.GetChild(1).gameObject.activeSelf);
    }

    [Fact]
    public void ClearingACategoryWinsSavesTheFlagRemovesZombiesAndShowsAnAd()
    {
        // Category 8 under pair (3, 1) is played to a win. By 3.1 s exactly one zombie has
        // spawned.
        var zombie = Pair(3, 1);
        zombie._ReselectedLevel(8);
        Program.RunFrames(3.1f);
        Assert.Equal(1, Zombies());
        zombie._StartGame();
        var asked = new HashSet<string>();
        while (!zombie._WinPanel.activeSelf)
        {
            // HashSet.Add returns false for a repeat, so the test fails if any word is dealt twice
            // before the win.
            Assert.True(asked.Add(zombie._Word.text));
            Answer(zombie, true);
        }
        // With n entries, the win comes after n - 1 distinct words and leaves "1" on the counter.
        Assert.Equal(zombie._Months.Count - 1, asked.Count);
        Assert.Equal("1", zombie._ScoreText.text);
        Assert.False(zombie._GamePlayPanel.activeSelf);
        Assert.True(zombie._World01_Set[8].transform.GetChild(1).gameObject.activeSelf);
        // Pair (3, 1) stores its flag in _LevelClear_JAP_CH. Winning also stops the hole, shows
        // one ad, and removes the zombie within 4 s.
        Assert.True(PlayerPrefsX.GetBoolArray("_LevelClear_JAP_CH", false, 500)[8]);
        Assert.False(zombie._ZombieHole.GetComponent<HoldSpawnZombie>().enabled);
        Assert.Equal(1, BearAds_Setting.Instance._AdsShown);
        Program.RunFrames(4f);
        Assert.Equal(0, Zombies());
    }

    [Fact]
    public void AWrongAnswerEndsTheGameOnceWithTheMissedWordAndAnAd()
    {
        // Category 13 under pair (4, 0). After one wrong answer, the zombie moves at speed 50 and
        // the player is dead. The game-over panel then shows the missed word and its meaning,
        // keeps the score line hidden because this is a category game, and one ad is shown.
        var zombie = Pair(4, 0);
        zombie._ReselectedLevel(13);
        zombie._StartGame();
        Program.RunFrames(3.1f);
        var word = zombie._Word.text;
        var meaning = zombie._CorrectMeaning.text;
        Answer(zombie, false);
        Assert.Equal(50, GameObject.FindGameObjectsWithTag("Enemy")[0].GetComponent<LittleZombieController>().CurrentHorizontalSpeed);
        Assert.True(zombie._Player.GetComponent<Tommy>()._isDead);
        Assert.False(zombie._ZombieHole.GetComponent<HoldSpawnZombie>().enabled);
        Assert.True(zombie._GameOverPanel.activeSelf);
        Assert.False(zombie._GamePlayPanel.activeSelf);
        Assert.True(zombie._CorrectWord.gameObject.activeSelf);
        Assert.Equal(word, zombie._CorrectWord.text);
        Assert.Equal(meaning, zombie._CorrectMeaning.text);
        Assert.False(zombie._GameOverScoreText.gameObject.activeSelf);
        Assert.Equal(1, BearAds_Setting.Instance._AdsShown);

        // A second wrong click after game over changes neither the zombie's speed nor the ad
        // count.
        Answer(zombie, false);
        Assert.Equal(50, GameObject.FindGameObjectsWithTag("Enemy")[0].GetComponent<LittleZombieController>().CurrentHorizontalSpeed);
        Assert.Equal(1, BearAds_Setting.Instance._AdsShown);
    }

    [Fact]
    public void EndlessCountsUpAndSavesOnlyABeatenHighScore()
    {
        var prefs = Path.GetTempFileName();
        var zombie = Pair(2, 0, prefs);
        // Level 999 is endless mode: the counter starts at "0" and goes up by one for each right
        // answer.
        zombie._ReselectedLevel(999);
        Assert.True(zombie._isFreeMode);
        Assert.Equal("0", zombie._ScoreText.text);
        zombie._StartGame();
        Answer(zombie, true);
        Answer(zombie, true);
        Assert.Equal("2", zombie._ScoreText.text);
        Answer(zombie, false);
        // In endless mode the score line takes the place of the missed word. It starts at 0 and
        // has reached the final score by 1.6 s.
        Assert.True(zombie._GameOverScoreText.gameObject.activeSelf);
        Assert.False(zombie._CorrectWord.gameObject.activeSelf);
        Assert.Equal("Scores :\n0", zombie._GameOverScoreText.text);
        Program.RunFrames(1.6f);
        Assert.Equal("Scores :\n2", zombie._GameOverScoreText.text);
        Assert.Equal("High Score\n2", zombie._HighScoreText.text);
        // A score of 2 beats nothing saved, so it is stored under HighScore_TH_ED and flagged as
        // new.
        Assert.Equal(2, PlayerPrefs.GetInt("HighScore_TH_ED"));
        Assert.True(zombie._NewHighScore.activeSelf);

        // With the same prefs and the reversed pair (0, 2), the same key is read. A score of 1
        // leaves the saved 2 in place and shows no new-score flag.
        zombie = Pair(0, 2, prefs);
        zombie._ReselectedLevel(999);
        zombie._StartGame();
        Answer(zombie, true);
        Answer(zombie, false);
        Program.RunFrames(2.1f);
        Assert.Equal("High Score\n2", zombie._HighScoreText.text);
        Assert.Equal(2, PlayerPrefs.GetInt("HighScore_TH_ED"));
        Assert.False(zombie._NewHighScore.activeSelf);
    }

    [Fact]
    public void ReplayClearsTheLevelAndStartsTheSameCategoryAgain()
    {
        // After a loss in category 15, _DestoryLevelObject removes the zombie and the old player
        // and spawns a new player as the only child of _LevelContant. It keeps the category,
        // resets the counter to the size of _Fruit, and sets _isDead back to false.
        var zombie = Pair(2, 0);
        zombie._ReselectedLevel(15);
        zombie._StartGame();
        Program.RunFrames(3.1f);
        var oldPlayer = zombie._Player;
        Answer(zombie, false);
        zombie._DestoryLevelObject();
        Program.RunFrames(0.1f);
        Assert.Equal(0, Zombies());
        Assert.NotSame(oldPlayer, zombie._Player);
        Assert.Equal(1, zombie._LevelContant.transform.childCount);
        Assert.Equal(15, zombie._SelectLevel_Id);
        Assert.Equal(zombie._Fruit.Count.ToString(), zombie._ScoreText.text);
        Assert.False(zombie._isDead);
    }

    [Fact]
    public void BackToMenuClearsTheLevelWithoutANewRound()
    {
        // _BackToMenu empties _LevelContant and removes the zombie. It spawns no new player and
        // does not reset the counter.
        var zombie = Pair(2, 0);
        zombie._ReselectedLevel(2);
        Program.RunFrames(3.1f);
        var score = zombie._ScoreText.text;
        zombie._BackToMenu();
        Program.RunFrames(0.1f);
        Assert.Equal(0, zombie._LevelContant.transform.childCount);
        Assert.Equal(0, Zombies());
        Assert.Equal(score, zombie._ScoreText.text);
    }

    [Fact]
    public void AttackButtonsChangeNeitherScoreNorState()
    {
        var zombie = Pair(2, 0);
        zombie._ReselectedLevel(2);
        var word = zombie._Word.text;
        // _CorrectFirstStep and _GameOverRespwan only play the attack: the player attacks and
        // moves to weapon child 1. The counter, the word and the open game-over panel stay
        // unchanged.
        zombie._CorrectFirstStep();
        Program.RunFrames(0.6f);
        Assert.True(zombie._Player.transform.GetChild(1).gameObject.activeSelf);
        Answer(zombie, false);
        zombie._GameOverRespwan();
        Assert.True(zombie._Player.GetComponent<CharacterWeaponController>()._isAttacking);
        Assert.Equal(zombie._Adjective.Count.ToString(), zombie._ScoreText.text);
        Assert.Equal(word, zombie._Word.text);
        Assert.True(zombie._GameOverPanel.activeSelf);
    }

    [Fact]
    public void TheCatalogShowsOneRowPerEntryMainThenMeaningAndDropsOldRows()
    {
        // Category 1's catalog is opened first, then category 0's from game over. The final row
        // count equals the number of _Color entries, so the earlier rows are gone. Each row holds
        // the English word in child 0 and the Thai word in child 1.
        var zombie = Pair(2, 0);
        zombie._Help(1);
        Program.RunFrames(0.1f);
        zombie._ReselectedLevel(0);
        zombie._GameOver_Help();
        Program.RunFrames(0.1f);
        var rows = zombie._ContantCatalog.transform;
        Assert.Equal(zombie._Color.Count, rows.childCount);
        for (int i = 0; i < rows.childCount; i++)
        {
            Assert.Equal(zombie._Color[i]._CorrectEnglish, rows.GetChild(i).GetChild(0).gameObject.GetComponent<Text>().text);
            Assert.Equal(zombie._Color[i]._CorrectThai, rows.GetChild(i).GetChild(1).gameObject.GetComponent<Text>().text);
        }
    }

    [Fact]
    public void EndlessSharesAScreenshotAndACategoryTheLinkOnly()
    {
        // Sharing from a category prints only the store link, with an empty file list.
        var zombie = Pair(2, 0);
        zombie._ReselectedLevel(3);
        var printed = Output(zombie._Shares);
        Assert.Contains("text \"https://play.google.com/store/apps/details?id=com.EldaZa.WordZombie\", files []", printed);

        zombie._ReselectedLevel(999);
        var file = Path.Combine(Application.temporaryCachePath, "shared img.png");
        // Deleting the file first means the final read proves the share wrote it again. The check
        // requires the file to exist within a 0.1 s run of frames and to begin with the four bytes
        // given.
        File.Delete(file);
        printed = Output(() => { zombie._Shares(); Program.RunFrames(0.1f); });
        Assert.Contains("subject \"Have fun with vocabulary. Survive from the evil zombies.\"", printed);
        Assert.Contains(file, printed);
        Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(file)[..4]);
    }

    [Fact]
    public void LinksOpenTheirUrls()
    {
        // Each of the three link handlers prints Open URL followed by its own address.
        var zombie = Load();
        var printed = Output(() => { zombie._Link(); zombie._RateUs(); zombie._MoreGame(); });
        Assert.Contains("Open URL: https://docs.example/document/edit?usp=sharing", printed);
        Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.EldaZa.WordZombie", printed);
        Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=EldaZa", printed);
    }

    [Fact]
    public void ABeatenEndlessScoreReachesItsLeaderboard()
    {
        // An endless score of 1 beats nothing saved, and _Leaderboard then posts it under the
        // English–Thai leaderboard id.
        var zombie = Pair(2, 0);
        zombie._ReselectedLevel(999);
        zombie._StartGame();
        Answer(zombie, true);
        Answer(zombie, false);
        Program.RunFrames(2.1f);
        Assert.Contains("LEADERBOARD_ID_TH_EN: 1", Output(zombie._Leaderboard));
    }

    [Fact]
    public void ZombiesSpawnOnlyWhileTheHoleIsOnAndStandUntilAWrongAnswer()
    {
        // No zombie spawns before a category is chosen. Once one is, exactly one zombie is at the
        // hole's x after 3.1 s. After a wrong answer, 3.1 s more leaves it more than 100 units
        // left of the hole.
        var zombie = Pair(2, 0);
        Program.RunFrames(3.1f);
        Assert.Equal(0, Zombies());
        zombie._ReselectedLevel(4);
        Program.RunFrames(3.1f);
        var spawned = GameObject.FindGameObjectsWithTag("Enemy");
        Assert.Single(spawned);
        Assert.Equal(zombie._ZombieHole.transform.position.x, spawned[0].transform.position.x);
        Answer(zombie, false);
        Program.RunFrames(3.1f);
        Assert.Equal(1, Zombies());
        Assert.True(spawned[0].transform.position.x < zombie._ZombieHole.transform.position.x - 100);
    }

    [Fact]
    public void EveryPairWritesItsReadyPromptToText0()
    {
        // The prompt follows the main language. With main 3 and meaning 0 it reads the Chinese
        // line, and the loop below checks that each of the 20 ordered pairs of different indices
        // writes a non-empty prompt.
        var zombie = Pair(2, 0);
        zombie._ReselectedLevel(0);
        zombie._SelectMainLag(3);
        zombie._ReselectedLevel(0);
        Assert.Equal("你准备好了吗 ？", zombie._Text0.GetComponent<Text>().text);
        for (int main = 0; main < 5; main++)
        {
            for (int meaning = 0; meaning < 5; meaning++)
            {
                if (main != meaning)
                {
                    zombie = Pair(main, meaning);
                    zombie._ReselectedLevel(0);
                    Assert.NotEqual("", zombie._Text0.GetComponent<Text>().text);
                }
            }
        }
    }

    [Fact]
    public void EveryPairsCatalogShowsTheMainLanguageThenTheMeaning()
    {
        // For all 20 ordered pairs, the first row of category 2's catalog shows _Adjective[0] in
        // the main language and then in the meaning language, both read through Word.
        for (int main = 0; main < 5; main++)
        {
            for (int meaning = 0; meaning < 5; meaning++)
            {
                if (main != meaning)
                {
                    var zombie = Pair(main, meaning);
                    zombie._Help(2);
                    var row = zombie._ContantCatalog.transform.GetChild(0);
                    Assert.Equal(Word(zombie._Adjective[0], main), row.GetChild(0).gameObject.GetComponent<Text>().text);
                    Assert.Equal(Word(zombie._Adjective[0], meaning), row.GetChild(1).gameObject.GetComponent<Text>().text);
                }
            }
        }
    }

    [Fact]
    public void ProgressAndHighScoreAreSharedByBothDirectionsOfAPairOnly()
    {
        // Clearing category 6 under (0, 2) also lights its marker under (2, 0), but not under (1,
        // 0).
        var zombie = Pair(0, 2);
        Clear(zombie, 6);
        zombie._SelectMainLag(2);
        zombie._SelectMeaingLag(0);
        // _InitLevel redraws the markers from the flags of the current pair.
        zombie._InitLevel();
        Assert.True(zombie._World01_Set[6].transform.GetChild(1).gameObject.activeSelf);
        zombie._SelectMainLag(1);
        zombie._InitLevel();
        Assert.False(zombie._World01_Set[6].transform.GetChild(1).gameObject.activeSelf);

        // An endless score of 1 under (4, 1) appears as the high score under (1, 4), without the
        // new-score flag, and as 0 under (1, 3).
        zombie = Pair(4, 1);
        zombie._ReselectedLevel(999);
        zombie._StartGame();
        Answer(zombie, true);
        Answer(zombie, false);
        Program.RunFrames(2.1f);
        zombie._SelectMainLag(1);
        zombie._SelectMeaingLag(4);
        // Replay keeps level 999, and the wrong answer ends that round so the high-score line is
        // drawn for the pair just chosen.
        zombie._DestoryLevelObject();
        Answer(zombie, false);
        Program.RunFrames(0.1f);
        Assert.Equal("High Score\n1", zombie._HighScoreText.text);
        Assert.False(zombie._NewHighScore.activeSelf);
        zombie._SelectMeaingLag(3);
        zombie._DestoryLevelObject();
        Answer(zombie, false);
        Program.RunFrames(0.1f);
        Assert.Equal("High Score\n0", zombie._HighScoreText.text);
    }

    [Fact]
    public void EndlessRefillsItsPoolWhenFewerThanTwoEntriesAreLeft()
    {
        // In endless mode, when the pool _TempList holds fewer than two entries, _GenarateWord
        // refills it instead of showing the win panel.
        var zombie = Pair(2, 0);
        zombie._ReselectedLevel(999);
        // After the first deal the pool is one short of its full size, so adding 1 gives the full
        // size. For example, 9 left means a pool of 10; cutting it to 1 and dealing once leaves 9
        // again.
        var pool = zombie._TempList.Count + 1;
        zombie._TempList.RemoveRange(1, zombie._TempList.Count - 1);
        zombie._GenarateWord();
        Assert.Equal(pool - 1, zombie._TempList.Count);
        Assert.False(zombie._WinPanel.activeSelf);
    }
}
