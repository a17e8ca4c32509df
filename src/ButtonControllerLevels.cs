/*
 * Drives a level-select menu of twenty level buttons from values saved in PlayerPrefs. Start runs
 * once and caches the background audio component. It then reads the unlock, animation and star
 * keys and shows each button's earned stars. For levels 2 to 20 it either shows the lock, shows
 * the unlocked number, or starts a two-second coroutine that swaps the lock for an animation
 * object and then for the number. Several keys are rewritten during Start, so a fresh star result
 * and an unlock animation are each handled on one visit only. The public load methods switch
 * scenes; the level ones open a level only when its saved unlock value is 1, reset Time.timeScale
 * and stop the menu music.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Every public GameObject field has to be assigned in the Inspector. Start and the coroutines call
/// SetActive on them with no null checks, so an unassigned one throws and ends Start partway
/// through, leaving the remaining buttons in their scene defaults.
/// </summary>
public class ButtonControllerLevels : MonoBehaviour {

int intMusic;

//levels unlock
//level number 
int levelNo02,levelNo03,levelNo04,levelNo05,levelNo06,levelNo07,levelNo08,levelNo09,levelNo10,levelNo11,levelNo12,levelNo13,levelNo14,levelNo15,levelNo16,levelNo17,levelNo18,levelNo19,levelNo20;
//booleans
bool unlockLevel02,unlockLevel03,unlockLevel04,unlockLevel05,unlockLevel06,unlockLevel07,unlockLevel08,unlockLevel09,unlockLevel10,unlockLevel11,unlockLevel12,unlockLevel13,unlockLevel14,unlockLevel15,unlockLevel16,unlockLevel17,unlockLevel18,unlockLevel19,unlockLevel20;
	/// <summary>
	/// Each level from 2 upward has a lock object and a number object. Outside an unlock animation,
	/// Start leaves one side of the pair active: the lock when the level's saved value is not 1,
	/// the number objects when it is.
	/// </summary>
	public GameObject levelTwoLock, levelTwoNum;
	public GameObject levelThreeLock, levelThreeNum;
	public GameObject levelFourLock, levelFourNum;
	public GameObject levelFiveLock, levelFiveNum;
	public GameObject levelSixLock, levelSixNum;
	public GameObject levelSevenLock, levelSevenNum;
	public GameObject levelEightLock, levelEightNum;
	public GameObject levelNineLock, levelNineNum;
	/// <summary>
	/// From level 10 on the number is split over two objects, Num01 and Num02. Every place that
	/// shows or hides a number toggles both together, so any further two-part level has to be
	/// handled the same way in Start and in its coroutine.
	/// </summary>
	public GameObject levelTenLock, levelTenNum01, levelTenNum02;
	public GameObject levelElevenLock, levelElevenNum01, levelElevenNum02;
	public GameObject levelTwelveLock, levelTwelveNum01, levelTwelveNum02;
	public GameObject levelThirteenLock, levelThirteenNum01, levelThirteenNum02;
	public GameObject levelFourteenLock, levelFourteenNum01, levelFourteenNum02;
	public GameObject levelFifteenLock, levelFifteenNum01, levelFifteenNum02;
	public GameObject levelSixteenLock, levelSixteenNum01, levelSixteenNum02;
	public GameObject levelSeventeenLock, levelSeventeenNum01, levelSeventeenNum02;
	public GameObject levelEighteenLock, levelEighteenNum01, levelEighteenNum02;
	public GameObject levelNineteenLock, levelNineteenNum01, levelNineteenNum02;
	public GameObject levelTwentyLock, levelTwentyNum01, levelTwentyNum02;

//animation unlock..
public GameObject animationButton02, animationButton03, animationButton04, animationButton05,animationButton06, animationButton07, animationButton08, animationButton09, animationButton10, animationButton11, animationButton12, animationButton13, animationButton14, animationButton15, animationButton16, animationButton17, animationButton18, animationButton19, animationButton20;

//unlock animation state per level..
int anim02, anim03, anim04, anim05, anim06, anim07, anim08, anim09, anim10, anim11, anim12, anim13, anim14, anim15, anim16, anim17, anim18, anim19, anim20;

//star collected on buttons..
public GameObject button01Star01, button01Star02, button01Star03;
/// <summary>
/// Three star objects per button, for levels 1 to 20. The code here only ever activates them, in
/// the order Star01, Star02, Star03, so they must start inactive in the scene for a count of 0 to
/// show no stars.
/// </summary>
public GameObject button02Star01, button02Star02, button02Star03;
public GameObject button03Star01, button03Star02, button03Star03;
public GameObject button04Star01, button04Star02, button04Star03;
public GameObject button05Star01, button05Star02, button05Star03;
public GameObject button06Star01, button06Star02, button06Star03;
public GameObject button07Star01, button07Star02, button07Star03;
public GameObject button08Star01, button08Star02, button08Star03;
public GameObject button09Star01, button09Star02, button09Star03;
public GameObject button10Star01, button10Star02, button10Star03;
public GameObject button11Star01, button11Star02, button11Star03;
public GameObject button12Star01, button12Star02, button12Star03;
public GameObject button13Star01, button13Star02, button13Star03;
public GameObject button14Star01, button14Star02, button14Star03;
public GameObject button15Star01, button15Star02, button15Star03;
public GameObject button16Star01, button16Star02, button16Star03;
public GameObject button17Star01, button17Star02, button17Star03;
public GameObject button18Star01, button18Star02, button18Star03;
public GameObject button19Star01, button19Star02, button19Star03;
public GameObject button20Star01, button20Star02, button20Star03;
/// <summary>
/// levelButtonStar holds the shared "Star" key: one count from 1 to 3, applied to every level whose
/// own star key is 1 at this Start. Each levelNNStar works as a flag. 1 means a result is waiting
/// to be copied to its button, 2 means it was copied, and 0 from a never-written key also means
/// nothing new.
/// </summary>
int levelButtonStar, level01Star, level02Star, level03Star, level04Star, level05Star, level06Star, level07Star,level08Star, level09Star, level10Star, level11Star, level12Star, level13Star, level14Star,level15Star,level16Star, level17Star, level18Star, level19Star, level20Star;

/// <summary>
/// Found by tag in Start and used by the level play methods to stop the menu music before a level
/// scene takes over.
/// </summary>
BackgroundAudioManager audioBackground;
void Start ()
{
    // PlayerPrefs.GetInt returns 0 for a key that was never saved. On a fresh install every value
    // read in Start is therefore 0: levels 2 to 20 are locked, no animations play and no stars
    // show.
    intMusic = PlayerPrefs.GetInt("music");
    // Needs an active object tagged AUDIO that carries a BackgroundAudioManager. FindWithTag
    // returns null when no such object is found, and calling GetComponent on that null ends Start
    // before any button is set up.
    audioBackground = GameObject.FindWithTag("AUDIO").GetComponent<BackgroundAudioManager>();

    
//animation 
anim02 = PlayerPrefs.GetInt("anim02");
// Like anim02 above it, each animNN key is tested only against 1 further down. A value of 1 starts
// that level's unlock animation, and Start then stores a different value so the animation does not
// repeat on the next visit.
anim03 = PlayerPrefs.GetInt("anim03");
anim04 = PlayerPrefs.GetInt("anim04");
anim05 = PlayerPrefs.GetInt("anim05");
anim06 = PlayerPrefs.GetInt("anim06");
anim07 = PlayerPrefs.GetInt("anim07");
anim08 = PlayerPrefs.GetInt("anim08");
anim09 = PlayerPrefs.GetInt("anim09");
anim10 = PlayerPrefs.GetInt("anim10");
anim11 = PlayerPrefs.GetInt("anim11");
anim12 = PlayerPrefs.GetInt("anim12");
anim13 = PlayerPrefs.GetInt("anim13");
anim14 = PlayerPrefs.GetInt("anim14");
anim15 = PlayerPrefs.GetInt("anim15");
anim16 = PlayerPrefs.GetInt("anim16");
anim17 = PlayerPrefs.GetInt("anim17");
anim18 = PlayerPrefs.GetInt("anim18");
anim19 = PlayerPrefs.GetInt("anim19");
anim20 = PlayerPrefs.GetInt("anim20");
//level unlock
levelNo02 = PlayerPrefs.GetInt("level02");
// The levelNN keys gate both the display and the play methods. Only the exact value 1 counts as
// unlocked; 0 from a missing key, or any other number, shows the lock and blocks the matching play
// method.
levelNo03 = PlayerPrefs.GetInt("level03");
levelNo04 = PlayerPrefs.GetInt("level04");
levelNo05 = PlayerPrefs.GetInt("level05");
levelNo06 = PlayerPrefs.GetInt("level06");
levelNo07 = PlayerPrefs.GetInt("level07");
levelNo08 = PlayerPrefs.GetInt("level08");
levelNo09 = PlayerPrefs.GetInt("level09");
levelNo10 = PlayerPrefs.GetInt("level10");
levelNo11 = PlayerPrefs.GetInt("level11");
levelNo12 = PlayerPrefs.GetInt("level12");
levelNo13 = PlayerPrefs.GetInt("level13");
levelNo14 = PlayerPrefs.GetInt("level14");
levelNo15 = PlayerPrefs.GetInt("level15");
levelNo16 = PlayerPrefs.GetInt("level16");
levelNo17 = PlayerPrefs.GetInt("level17");
levelNo18 = PlayerPrefs.GetInt("level18");
levelNo19 = PlayerPrefs.GetInt("level19");
levelNo20 = PlayerPrefs.GetInt("level20");

//star button
levelButtonStar = PlayerPrefs.GetInt("Star");

// Level 1 has a star key but no unlock key. Its button is never locked here, and only its stars
// depend on saved values.
level01Star = PlayerPrefs.GetInt("level01Star");
level02Star = PlayerPrefs.GetInt("level02Star");
level03Star = PlayerPrefs.GetInt("level03Star");
level04Star = PlayerPrefs.GetInt("level04Star");
level05Star = PlayerPrefs.GetInt("level05Star");
level06Star = PlayerPrefs.GetInt("level06Star");
level07Star = PlayerPrefs.GetInt("level07Star");
level08Star = PlayerPrefs.GetInt("level08Star");
level09Star = PlayerPrefs.GetInt("level09Star");
level10Star = PlayerPrefs.GetInt("level10Star");
level11Star = PlayerPrefs.GetInt("level11Star");
level12Star = PlayerPrefs.GetInt("level12Star");
level13Star = PlayerPrefs.GetInt("level13Star");
level14Star = PlayerPrefs.GetInt("level14Star");
level15Star = PlayerPrefs.GetInt("level15Star");
level16Star = PlayerPrefs.GetInt("level16Star");
level17Star = PlayerPrefs.GetInt("level17Star");
level18Star = PlayerPrefs.GetInt("level18Star");
level19Star = PlayerPrefs.GetInt("level19Star");
level20Star = PlayerPrefs.GetInt("level20Star");
//show the stars collected on each level button
if(level01Star == 1)
{
    // Worked case: level01Star is 1 and Star is 2. Star01 and Star02 are shown, button01Star
    // becomes 2 and level01Star becomes 2. On the next Start the else branch reads button01Star as
    // 2 and shows the same two stars without using Star.
    if(levelButtonStar == 1)
    {
        button01Star01.SetActive(true);
         // The per-button key is what later visits read, so the count is written at the moment it
         // is shown. A new count replaces any earlier one for this button, whether higher or
         // lower.
         PlayerPrefs.SetInt("button01Star", 1);
        // PlayerPrefs.Save writes to persistent storage at once instead of waiting for the
        // application to quit, so the stored count survives even if the app is killed right after.
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button01Star01.SetActive(true);
        button01Star02.SetActive(true);
         PlayerPrefs.SetInt("button01Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button01Star01.SetActive(true);
        button01Star02.SetActive(true);
        button01Star03.SetActive(true);
         PlayerPrefs.SetInt("button01Star", 3);
        PlayerPrefs.Save();
    }
    // This runs whatever Star held. With Star at 0 or above 3, no star is shown and button01Star
    // keeps its old value, yet the flag still moves to 2, so later visits fall back to that older
    // stored count.
    PlayerPrefs.SetInt("level01Star",2);
    PlayerPrefs.Save();
}
else
{
   // Reached when no new result is pending. A missing button01Star key reads as 0 and matches no
   // branch, so no star is activated; values above 3 also show none.
   int temp01Star = PlayerPrefs.GetInt("button01Star");
    if(temp01Star == 1)
    {
        button01Star01.SetActive(true);
        
    }
    else if(temp01Star == 2)
    {
        button01Star01.SetActive(true);
        button01Star02.SetActive(true);
    }
    else if(temp01Star == 3)
    {
        button01Star01.SetActive(true);
        button01Star02.SetActive(true);
        button01Star03.SetActive(true);
    }
}

// Levels 2 to 20 repeat the level 1 block with their own keys and objects. A change to the star
// rules has to be made in all twenty blocks, and each block reads the same shared Star value.
if(level02Star == 1)
{
    if(levelButtonStar == 1)
    {
        button02Star01.SetActive(true);
         PlayerPrefs.SetInt("button02Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button02Star01.SetActive(true);
        button02Star02.SetActive(true);
         PlayerPrefs.SetInt("button02Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button02Star01.SetActive(true);
        button02Star02.SetActive(true);
        button02Star03.SetActive(true);
         PlayerPrefs.SetInt("button02Star", 3);
        PlayerPrefs.Save();
    }
    // Marks level 2's result as copied, so the shared Star value is not applied to this button
    // again on the next Start, even if Star itself is left unchanged.
    PlayerPrefs.SetInt("level02Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp02Star = PlayerPrefs.GetInt("button02Star");
    if(temp02Star == 1)
    {
        button02Star01.SetActive(true);
        
    }
    else if(temp02Star == 2)
    {
        button02Star01.SetActive(true);
        button02Star02.SetActive(true);
    }
    else if(temp02Star == 3)
    {
        button02Star01.SetActive(true);
        button02Star02.SetActive(true);
        button02Star03.SetActive(true);
    }
}

// Same star handling for level 3, keyed by level03Star and button03Star.
if(level03Star == 1)
{
    if(levelButtonStar == 1)
    {
        button03Star01.SetActive(true);
         PlayerPrefs.SetInt("button03Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button03Star01.SetActive(true);
        button03Star02.SetActive(true);
         PlayerPrefs.SetInt("button03Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button03Star01.SetActive(true);
        button03Star02.SetActive(true);
        button03Star03.SetActive(true);
         PlayerPrefs.SetInt("button03Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level03Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp03Star = PlayerPrefs.GetInt("button03Star");
    if(temp03Star == 1)
    {
        button03Star01.SetActive(true);
        
    }
    else if(temp03Star == 2)
    {
        button03Star01.SetActive(true);
        button03Star02.SetActive(true);
    }
    else if(temp03Star == 3)
    {
        button03Star01.SetActive(true);
        button03Star02.SetActive(true);
        button03Star03.SetActive(true);
    }
}

if(level04Star == 1)
{
    if(levelButtonStar == 1)
    {
        button04Star01.SetActive(true);
         PlayerPrefs.SetInt("button04Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button04Star01.SetActive(true);
        button04Star02.SetActive(true);
         PlayerPrefs.SetInt("button04Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button04Star01.SetActive(true);
        button04Star02.SetActive(true);
        button04Star03.SetActive(true);
         PlayerPrefs.SetInt("button04Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level04Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp04Star = PlayerPrefs.GetInt("button04Star");
    if(temp04Star == 1)
    {
        button04Star01.SetActive(true);
        
    }
    else if(temp04Star == 2)
    {
        button04Star01.SetActive(true);
        button04Star02.SetActive(true);
    }
    else if(temp04Star == 3)
    {
        button04Star01.SetActive(true);
        button04Star02.SetActive(true);
        button04Star03.SetActive(true);
    }
}

if(level05Star == 1)
{
    if(levelButtonStar == 1)
    {
        button05Star01.SetActive(true);
         PlayerPrefs.SetInt("button05Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button05Star01.SetActive(true);
        button05Star02.SetActive(true);
         PlayerPrefs.SetInt("button05Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button05Star01.SetActive(true);
        button05Star02.SetActive(true);
        button05Star03.SetActive(true);
         PlayerPrefs.SetInt("button05Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level05Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp05Star = PlayerPrefs.GetInt("button05Star");
    if(temp05Star == 1)
    {
        button05Star01.SetActive(true);
        
    }
    else if(temp05Star == 2)
    {
        button05Star01.SetActive(true);
        button05Star02.SetActive(true);
    }
    else if(temp05Star == 3)
    {
        button05Star01.SetActive(true);
        button05Star02.SetActive(true);
        button05Star03.SetActive(true);
    }
}

if(level06Star == 1)
{
    if(levelButtonStar == 1)
    {
        button06Star01.SetActive(true);
         PlayerPrefs.SetInt("button06Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button06Star01.SetActive(true);
        button06Star02.SetActive(true);
         PlayerPrefs.SetInt("button06Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button06Star01.SetActive(true);
        button06Star02.SetActive(true);
        button06Star03.SetActive(true);
         PlayerPrefs.SetInt("button06Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level06Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp06Star = PlayerPrefs.GetInt("button06Star");
    if(temp06Star == 1)
    {
        button06Star01.SetActive(true);
        
    }
    else if(temp06Star == 2)
    {
        button06Star01.SetActive(true);
        button06Star02.SetActive(true);
    }
    else if(temp06Star == 3)
    {
        button06Star01.SetActive(true);
        button06Star02.SetActive(true);
        button06Star03.SetActive(true);
    }
}

if(level07Star == 1)
{
    if(levelButtonStar == 1)
    {
        button07Star01.SetActive(true);
         PlayerPrefs.SetInt("button07Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button07Star01.SetActive(true);
        button07Star02.SetActive(true);
         PlayerPrefs.SetInt("button07Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button07Star01.SetActive(true);
        button07Star02.SetActive(true);
        button07Star03.SetActive(true);
         PlayerPrefs.SetInt("button07Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level07Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp07Star = PlayerPrefs.GetInt("button07Star");
    if(temp07Star == 1)
    {
        button07Star01.SetActive(true);
        
    }
    else if(temp07Star == 2)
    {
        button07Star01.SetActive(true);
        button07Star02.SetActive(true);
    }
    else if(temp07Star == 3)
    {
        button07Star01.SetActive(true);
        button07Star02.SetActive(true);
        button07Star03.SetActive(true);
    }
}

if(level08Star == 1)
{
    if(levelButtonStar == 1)
    {
        button08Star01.SetActive(true);
         PlayerPrefs.SetInt("button08Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button08Star01.SetActive(true);
        button08Star02.SetActive(true);
         PlayerPrefs.SetInt("button08Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button08Star01.SetActive(true);
        button08Star02.SetActive(true);
        button08Star03.SetActive(true);
         PlayerPrefs.SetInt("button08Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level08Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp08Star = PlayerPrefs.GetInt("button08Star");
    if(temp08Star == 1)
    {
        button08Star01.SetActive(true);
        
    }
    else if(temp08Star == 2)
    {
        button08Star01.SetActive(true);
        button08Star02.SetActive(true);
    }
    else if(temp08Star == 3)
    {
        button08Star01.SetActive(true);
        button08Star02.SetActive(true);
        button08Star03.SetActive(true);
    }
}

if(level09Star == 1)
{
    if(levelButtonStar == 1)
    {
        button09Star01.SetActive(true);
         PlayerPrefs.SetInt("button09Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button09Star01.SetActive(true);
        button09Star02.SetActive(true);
         PlayerPrefs.SetInt("button09Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button09Star01.SetActive(true);
        button09Star02.SetActive(true);
        button09Star03.SetActive(true);
         PlayerPrefs.SetInt("button09Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level09Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp09Star = PlayerPrefs.GetInt("button09Star");
    if(temp09Star == 1)
    {
        button09Star01.SetActive(true);
        
    }
    else if(temp09Star == 2)
    {
        button09Star01.SetActive(true);
        button09Star02.SetActive(true);
    }
    else if(temp09Star == 3)
    {
        button09Star01.SetActive(true);
        button09Star02.SetActive(true);
        button09Star03.SetActive(true);
    }
}

// Same pattern for level 10. If several levelNNStar keys are 1 at once, they all receive the one
// Star count, since there is only a single shared value.
if(level10Star == 1)
{
    if(levelButtonStar == 1)
    {
        button10Star01.SetActive(true);
         PlayerPrefs.SetInt("button10Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button10Star01.SetActive(true);
        button10Star02.SetActive(true);
         PlayerPrefs.SetInt("button10Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button10Star01.SetActive(true);
        button10Star02.SetActive(true);
        button10Star03.SetActive(true);
         PlayerPrefs.SetInt("button10Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level10Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp10Star = PlayerPrefs.GetInt("button10Star");
    if(temp10Star == 1)
    {
        button10Star01.SetActive(true);
        
    }
    else if(temp10Star == 2)
    {
        button10Star01.SetActive(true);
        button10Star02.SetActive(true);
    }
    else if(temp10Star == 3)
    {
        button10Star01.SetActive(true);
        button10Star02.SetActive(true);
        button10Star03.SetActive(true);
    }
}

if(level11Star == 1)
{
    if(levelButtonStar == 1)
    {
        button11Star01.SetActive(true);
         PlayerPrefs.SetInt("button11Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button11Star01.SetActive(true);
        button11Star02.SetActive(true);
         PlayerPrefs.SetInt("button11Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button11Star01.SetActive(true);
        button11Star02.SetActive(true);
        button11Star03.SetActive(true);
         PlayerPrefs.SetInt("button11Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level11Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp11Star = PlayerPrefs.GetInt("button11Star");
    if(temp11Star == 1)
    {
        button11Star01.SetActive(true);
        
    }
    else if(temp11Star == 2)
    {
        button11Star01.SetActive(true);
        button11Star02.SetActive(true);
    }
    else if(temp11Star == 3)
    {
        button11Star01.SetActive(true);
        button11Star02.SetActive(true);
        button11Star03.SetActive(true);
    }
}

if(level12Star == 1)
{
    if(levelButtonStar == 1)
    {
        button12Star01.SetActive(true);
         PlayerPrefs.SetInt("button12Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button12Star01.SetActive(true);
        button12Star02.SetActive(true);
         PlayerPrefs.SetInt("button12Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button12Star01.SetActive(true);
        button12Star02.SetActive(true);
        button12Star03.SetActive(true);
         PlayerPrefs.SetInt("button12Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level12Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp12Star = PlayerPrefs.GetInt("button12Star");
    if(temp12Star == 1)
    {
        button12Star01.SetActive(true);
        
    }
    else if(temp12Star == 2)
    {
        button12Star01.SetActive(true);
        button12Star02.SetActive(true);
    }
    else if(temp12Star == 3)
    {
        button12Star01.SetActive(true);
        button12Star02.SetActive(true);
        button12Star03.SetActive(true);
    }
}

if(level13Star == 1)
{
    if(levelButtonStar == 1)
    {
        button13Star01.SetActive(true);
         PlayerPrefs.SetInt("button13Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button13Star01.SetActive(true);
        button13Star02.SetActive(true);
         PlayerPrefs.SetInt("button13Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button13Star01.SetActive(true);
        button13Star02.SetActive(true);
        button13Star03.SetActive(true);
         PlayerPrefs.SetInt("button13Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level13Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp13Star = PlayerPrefs.GetInt("button13Star");
    if(temp13Star == 1)
    {
        button13Star01.SetActive(true);
        
    }
    else if(temp13Star == 2)
    {
        button13Star01.SetActive(true);
        button13Star02.SetActive(true);
    }
    else if(temp13Star == 3)
    {
        button13Star01.SetActive(true);
        button13Star02.SetActive(true);
        button13Star03.SetActive(true);
    }
}

if(level14Star == 1)
{
    if(levelButtonStar == 1)
    {
        button14Star01.SetActive(true);
         PlayerPrefs.SetInt("button14Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button14Star01.SetActive(true);
        button14Star02.SetActive(true);
         PlayerPrefs.SetInt("button14Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button14Star01.SetActive(true);
        button14Star02.SetActive(true);
        button14Star03.SetActive(true);
         PlayerPrefs.SetInt("button14Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level14Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp14Star = PlayerPrefs.GetInt("button14Star");
    if(temp14Star == 1)
    {
        button14Star01.SetActive(true);
        
    }
    else if(temp14Star == 2)
    {
        button14Star01.SetActive(true);
        button14Star02.SetActive(true);
    }
    else if(temp14Star == 3)
    {
        button14Star01.SetActive(true);
        button14Star02.SetActive(true);
        button14Star03.SetActive(true);
    }
}

if(level15Star == 1)
{
    if(levelButtonStar == 1)
    {
        button15Star01.SetActive(true);
         PlayerPrefs.SetInt("button15Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button15Star01.SetActive(true);
        button15Star02.SetActive(true);
         PlayerPrefs.SetInt("button15Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button15Star01.SetActive(true);
        button15Star02.SetActive(true);
        button15Star03.SetActive(true);
         PlayerPrefs.SetInt("button15Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level15Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp15Star = PlayerPrefs.GetInt("button15Star");
    if(temp15Star == 1)
    {
        button15Star01.SetActive(true);
        
    }
    else if(temp15Star == 2)
    {
        button15Star01.SetActive(true);
        button15Star02.SetActive(true);
    }
    else if(temp15Star == 3)
    {
        button15Star01.SetActive(true);
        button15Star02.SetActive(true);
        button15Star03.SetActive(true);
    }
}

if(level16Star == 1)
{
    if(levelButtonStar == 1)
    {
        button16Star01.SetActive(true);
         PlayerPrefs.SetInt("button16Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button16Star01.SetActive(true);
        button16Star02.SetActive(true);
         PlayerPrefs.SetInt("button16Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button16Star01.SetActive(true);
        button16Star02.SetActive(true);
        button16Star03.SetActive(true);
         PlayerPrefs.SetInt("button16Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level16Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp16Star = PlayerPrefs.GetInt("button16Star");
    if(temp16Star == 1)
    {
        button16Star01.SetActive(true);
        
    }
    else if(temp16Star == 2)
    {
        button16Star01.SetActive(true);
        button16Star02.SetActive(true);
    }
    else if(temp16Star == 3)
    {
        button16Star01.SetActive(true);
        button16Star02.SetActive(true);
        button16Star03.SetActive(true);
    }
}

if(level17Star == 1)
{
    if(levelButtonStar == 1)
    {
        button17Star01.SetActive(true);
         PlayerPrefs.SetInt("button17Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button17Star01.SetActive(true);
        button17Star02.SetActive(true);
         PlayerPrefs.SetInt("button17Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button17Star01.SetActive(true);
        button17Star02.SetActive(true);
        button17Star03.SetActive(true);
         PlayerPrefs.SetInt("button17Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level17Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp17Star = PlayerPrefs.GetInt("button17Star");
    if(temp17Star == 1)
    {
        button17Star01.SetActive(true);
        
    }
    else if(temp17Star == 2)
    {
        button17Star01.SetActive(true);
        button17Star02.SetActive(true);
    }
    else if(temp17Star == 3)
    {
        button17Star01.SetActive(true);
        button17Star02.SetActive(true);
        button17Star03.SetActive(true);
    }
}

if(level18Star == 1)
{
    if(levelButtonStar == 1)
    {
        button18Star01.SetActive(true);
         PlayerPrefs.SetInt("button18Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button18Star01.SetActive(true);
        button18Star02.SetActive(true);
         PlayerPrefs.SetInt("button18Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button18Star01.SetActive(true);
        button18Star02.SetActive(true);
        button18Star03.SetActive(true);
         PlayerPrefs.SetInt("button18Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level18Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp18Star = PlayerPrefs.GetInt("button18Star");
    if(temp18Star == 1)
    {
        button18Star01.SetActive(true);
        
    }
    else if(temp18Star == 2)
    {
        button18Star01.SetActive(true);
        button18Star02.SetActive(true);
    }
    else if(temp18Star == 3)
    {
        button18Star01.SetActive(true);
        button18Star02.SetActive(true);
        button18Star03.SetActive(true);
    }
}

if(level19Star == 1)
{
    if(levelButtonStar == 1)
    {
        button19Star01.SetActive(true);
         PlayerPrefs.SetInt("button19Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button19Star01.SetActive(true);
        button19Star02.SetActive(true);
         PlayerPrefs.SetInt("button19Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button19Star01.SetActive(true);
        button19Star02.SetActive(true);
        button19Star03.SetActive(true);
         PlayerPrefs.SetInt("button19Star", 3);
        PlayerPrefs.Save();
    }
    PlayerPrefs.SetInt("level19Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp19Star = PlayerPrefs.GetInt("button19Star");
    if(temp19Star == 1)
    {
        button19Star01.SetActive(true);
        
    }
    else if(temp19Star == 2)
    {
        button19Star01.SetActive(true);
        button19Star02.SetActive(true);
    }
    else if(temp19Star == 3)
    {
        button19Star01.SetActive(true);
        button19Star02.SetActive(true);
        button19Star03.SetActive(true);
    }
}


// Last star block. After it, every button shows either the fresh Star count or its stored
// buttonNNStar count.
if(level20Star == 1)
{
    if(levelButtonStar == 1)
    {
        button20Star01.SetActive(true);
         PlayerPrefs.SetInt("button20Star", 1);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 2)
    {
        button20Star01.SetActive(true);
        button20Star02.SetActive(true);
         PlayerPrefs.SetInt("button20Star", 2);
        PlayerPrefs.Save();
    }
    else if(levelButtonStar == 3)
    {
        button20Star01.SetActive(true);
        button20Star02.SetActive(true);
        button20Star03.SetActive(true);
         PlayerPrefs.SetInt("button20Star", 3);
        PlayerPrefs.Save();
    }
    // Consumes level 20's pending result so the next visit reads button20Star instead.
    PlayerPrefs.SetInt("level20Star",2);
    PlayerPrefs.Save();
}
else
{
   int temp20Star = PlayerPrefs.GetInt("button20Star");
    if(temp20Star == 1)
    {
        button20Star01.SetActive(true);
        
    }
    else if(temp20Star == 2)
    {
        button20Star01.SetActive(true);
        button20Star02.SetActive(true);
    }
    else if(temp20Star == 3)
    {
        button20Star01.SetActive(true);
        button20Star02.SetActive(true);
        button20Star03.SetActive(true);
    }
}




//VIRTUAL auto show unlock level and auto animation
 if(levelNo02 == 1)
{
    // Unlocked level: if anim02 is 1 the lock-to-number swap is animated, otherwise the number is
    // shown straight away. Neither object is touched in the animating branch, so both keep their
    // scene states until the coroutine's first wait ends.
    if(anim02 == 1)
    {
        // StartCoroutine returns at the first yield, so Start moves on to the other levels at
        // once. Every newly unlocked level animates at the same time, and all finish about two
        // seconds after the menu opens.
        StartCoroutine(animateLevel02());
        // Saved before the animation finishes. If the player leaves the menu within those two
        // seconds, the coroutine ends with the destroyed object, but the next visit takes the else
        // branch and shows the number directly.
        PlayerPrefs.SetInt("anim02", 2);
        PlayerPrefs.Save();
    }
    else
    {
        // The animation was already seen (anim02 is anything but 1), so the unlocked state is
        // shown without delay.
        levelTwoLock.SetActive(false);
        levelTwoNum.SetActive(true);
    }   
}
 else
 {
    // Locked, whatever anim02 holds: the lock is shown and the number hidden. A level saved as
    // locked cannot appear open even if its animation flag is 1.
    levelTwoLock.SetActive(true);
        levelTwoNum.SetActive(false);
 }
 if(levelNo03 == 1)
{
if(anim03 == 1)
    {
        StartCoroutine(animateLevel03());
         // Each level stores its own number here (3 for level 3, up to 20 for level 20). The value
         // only has to differ from 1 to stop the animation replaying.
         PlayerPrefs.SetInt("anim03", 3);
        PlayerPrefs.Save();
    }
    else
    {
        levelThreeLock.SetActive(false);
        levelThreeNum.SetActive(true);
    }
}
else
{
    levelThreeLock.SetActive(true);
        levelThreeNum.SetActive(false);
}
 // Level 4 follows the same three-way choice: animate, show the number, or show the lock.
 if(levelNo04 == 1)
{
    if(anim04 == 1)
    {
        StartCoroutine(animateLevel04());
         PlayerPrefs.SetInt("anim04", 4);
        PlayerPrefs.Save();
    }
    else
    {
        levelFourLock.SetActive(false);
        levelFourNum.SetActive(true);
    }
}
else
{
    levelFourLock.SetActive(true);
        levelFourNum.SetActive(false);
}

if(levelNo05 == 1)
{
    if(anim05 == 1)
    {
        StartCoroutine(animateLevel05());
         PlayerPrefs.SetInt("anim05", 5);
        PlayerPrefs.Save();
    }
    else
    {
        levelFiveLock.SetActive(false);
        levelFiveNum.SetActive(true);
    }
}
else
{
     levelFiveLock.SetActive(true);
     levelFiveNum.SetActive(false);
}
if(levelNo06 == 1)
{
     if(anim06 == 1)
    {
        StartCoroutine(animateLevel06());
         PlayerPrefs.SetInt("anim06", 6);
        PlayerPrefs.Save();
    }
    else
    {
        levelSixLock.SetActive(false);
        levelSixNum.SetActive(true);
    }
}
 else
 {
     levelSixLock.SetActive(true);
     levelSixNum.SetActive(false);
 }

if(levelNo07 == 1)
{
    if(anim07 == 1)
    {
            StartCoroutine(animateLevel07());
         PlayerPrefs.SetInt("anim07", 7);
        PlayerPrefs.Save();
    }
    else
    {
    levelSevenLock.SetActive(false);
    levelSevenNum.SetActive(true);
    }
}
else
{
    levelSevenLock.SetActive(true);
    levelSevenNum.SetActive(false);
}
 if(levelNo08 == 1)
{
    if(anim08 == 1)
    {
            StartCoroutine(animateLevel08());
         PlayerPrefs.SetInt("anim08", 8);
        PlayerPrefs.Save();
    }
    else
    {
    levelEightLock.SetActive(false);
    levelEightNum.SetActive(true);
    }
}
else
{
    levelEightLock.SetActive(true);
    levelEightNum.SetActive(false);
}
 if(levelNo09 == 1)
{
    if(anim09 == 1)
    {
            StartCoroutine(animateLevel09());
         PlayerPrefs.SetInt("anim09", 9);
        PlayerPrefs.Save();
    }
    else
    {
    levelNineLock.SetActive(false);
    levelNineNum.SetActive(true);
    }
}
 else
{
    levelNineLock.SetActive(true);
    levelNineNum.SetActive(false);
}
 // From level 10 on, each branch handles both number objects instead of one.
 if(levelNo10 == 1)
{
    // Logs the stored level 10 animation value on each Start where level 10 is unlocked.
    Debug.Log("anim number.........."+anim10);
    if(anim10 == 1)
    {
            StartCoroutine(animateLevel10());
         PlayerPrefs.SetInt("anim10", 10);
        PlayerPrefs.Save();
    }
    else
    {
    // Both digit objects are shown together so the two-part number appears whole.
    levelTenLock.SetActive(false);
    levelTenNum01.SetActive(true);
    levelTenNum02.SetActive(true);
    }
}
else
{
    // Hides both digits so only the lock is visible.
    levelTenLock.SetActive(true);
    levelTenNum01.SetActive(false);
    levelTenNum02.SetActive(false);
}
if(levelNo11 == 1)
{
    if(anim11 == 1)
    {
           StartCoroutine(animateLevel11());
         PlayerPrefs.SetInt("anim11", 11);
        PlayerPrefs.Save();
    }
    else
    {
        levelElevenLock.SetActive(false);
        levelElevenNum01.SetActive(true);
        levelElevenNum02.SetActive(true);
    }
}
else
{
    levelElevenLock.SetActive(true);
    levelElevenNum01.SetActive(false);
    levelElevenNum02.SetActive(false);
}
if(levelNo12 == 1)
{
    if(anim12 == 1)
    {
            StartCoroutine(animateLevel12());
         PlayerPrefs.SetInt("anim12", 12);
        PlayerPrefs.Save();
    }
    else
    {
    levelTwelveLock.SetActive(false);
    levelTwelveNum01.SetActive(true);
    levelTwelveNum02.SetActive(true);
    }
}
else
{
    levelTwelveLock.SetActive(true);
    levelTwelveNum01.SetActive(false);
    levelTwelveNum02.SetActive(false);
}
if(levelNo13 == 1)
{
    if(anim13 == 1)
    {
            StartCoroutine(animateLevel13());
         PlayerPrefs.SetInt("anim13", 13);
        PlayerPrefs.Save();
    }
    else
    {
    levelThirteenLock.SetActive(false);
    levelThirteenNum01.SetActive(true);
    levelThirteenNum02.SetActive(true);
    }
}
else
{
     levelThirteenLock.SetActive(true);
    levelThirteenNum01.SetActive(false);
    levelThirteenNum02.SetActive(false);
}
 if(levelNo14 == 1)
{
    if(anim14 == 1)
    {
            StartCoroutine(animateLevel14());
         PlayerPrefs.SetInt("anim14", 14);
        PlayerPrefs.Save();
    }
    else
    {
    levelFourteenLock.SetActive(false);
    levelFourteenNum01.SetActive(true);
    levelFourteenNum02.SetActive(true);
    }
}
else
{
    levelFourteenLock.SetActive(true);
    levelFourteenNum01.SetActive(false);
    levelFourteenNum02.SetActive(false);
}
if(levelNo15 == 1)
{
    if(anim15 == 1)
    {
            StartCoroutine(animateLevel15());
         PlayerPrefs.SetInt("anim15", 15);
        PlayerPrefs.Save();
    }
    else
    {
    levelFifteenLock.SetActive(false);
    levelFifteenNum01.SetActive(true);
    levelFifteenNum02.SetActive(true);
    }
}
else
{
    levelFifteenLock.SetActive(true);
    levelFifteenNum01.SetActive(false);
    levelFifteenNum02.SetActive(false);
}
 if(levelNo16 == 1)
{
    if(anim16 == 1)
    {
            StartCoroutine(animateLevel16());
         PlayerPrefs.SetInt("anim16", 16);
        PlayerPrefs.Save();
    }
    else
    {
    levelSixteenLock.SetActive(false);
    levelSixteenNum01.SetActive(true);
    levelSixteenNum02.SetActive(true);
    }
}
else
{
    levelSixteenLock.SetActive(true);
    levelSixteenNum01.SetActive(false);
    levelSixteenNum02.SetActive(false);
}
 if(levelNo17 == 1)
{
    if(anim17 == 1)
    {
            StartCoroutine(animateLevel17());
         PlayerPrefs.SetInt("anim17", 17);
        PlayerPrefs.Save();
    }
    else
    {
    levelSeventeenLock.SetActive(false);
    levelSeventeenNum01.SetActive(true);
    levelSeventeenNum02.SetActive(true);
    }
}
else
{
    levelSeventeenLock.SetActive(true);
    levelSeventeenNum01.SetActive(false);
    levelSeventeenNum02.SetActive(false);
}
if(levelNo18 == 1)
{
    if(anim18 == 1)
    {
            StartCoroutine(animateLevel18());
         PlayerPrefs.SetInt("anim18", 18);
        PlayerPrefs.Save();
    }
    else
    {
    levelEighteenLock.SetActive(false);
    levelEighteenNum01.SetActive(true);
    levelEighteenNum02.SetActive(true);
    }
}
else
{
    levelEighteenLock.SetActive(true);
    levelEighteenNum01.SetActive(false);
    levelEighteenNum02.SetActive(false);
}
if(levelNo19 == 1)
{
    if(anim19 == 1)
    {
            StartCoroutine(animateLevel19());
         PlayerPrefs.SetInt("anim19", 19);
        PlayerPrefs.Save();
    }
    else
    {
    levelNineteenLock.SetActive(false);
    levelNineteenNum01.SetActive(true);
    levelNineteenNum02.SetActive(true);
    }
}
else
{
     levelNineteenLock.SetActive(true);
    levelNineteenNum01.SetActive(false);
    levelNineteenNum02.SetActive(false);
}

// Level 20 is the last gated level. It follows the same choice as level 2, with two number objects
// as from level 10.
if(levelNo20 == 1)
{
    if(anim20 == 1)
    {
            // Runs alongside any other unlock coroutines started earlier in this Start.
            StartCoroutine(animateLevel20());
         PlayerPrefs.SetInt("anim20", 20);
        PlayerPrefs.Save();
    }
    else
    {
    levelTwentyLock.SetActive(false);
    levelTwentyNum01.SetActive(true);
    levelTwentyNum02.SetActive(true);
    }
}
else
{
    levelTwentyLock.SetActive(true);
    levelTwentyNum01.SetActive(false);
    levelTwentyNum02.SetActive(false);
}

}

/// <summary>
/// Leaves for the splash scene without stopping the background music, unlike the level play
/// methods.
/// </summary>
public void loadSplash()
{
    SceneManager.LoadScene("SplashScene");
    // A plain LoadScene call completes the switch later in the frame, so statements after it still
    // run. Time.timeScale is global and survives scene loads, so resetting it to 1 here starts the
    // next scene at normal speed.
    Time.timeScale = 1;

}

//loadLevelOne..
public void playLevelOne()
{
    // Level 1 is always playable; unlike the other levels, there is no unlock check.
    SceneManager.LoadScene("parking_lot_level01");
    Time.timeScale = 1;
    // Stops the menu music through the manager cached in Start. If Start could not cache it, this
    // call throws after the scene switch has already been requested.
    audioBackground.StopBack();

}

//loadLevelTwo.....
public void playLevelTwo()
{
    // Opens only when the level02 value was 1 at the moment Start read it, or when this method
    // already succeeded once on this menu instance. A value saved after Start is not seen until
    // the menu scene is loaded again.
    if(levelNo02 == 1 || unlockLevel02)
    {
    SceneManager.LoadScene("parking_lot_level02");
    Time.timeScale = 1;
    // unlockLevel02 starts false and is set only here, after the check above has already passed.
    unlockLevel02 = true;
    // Inside the if, so a locked level's button leaves the menu music playing.
    audioBackground.StopBack();
    }
}

//load levelthree..
public void playLevelThree()
{
    // Same gate as playLevelTwo, for level 3.
    if(levelNo03 == 1 || unlockLevel03)
    {
  SceneManager.LoadScene("parking_lot_level03");
  Time.timeScale = 1;
  unlockLevel03 = true;
  audioBackground.StopBack();
    }
}

//load levelfour..
public void playLevelfour()
{
    if(levelNo04 == 1 || unlockLevel04)
    {
  SceneManager.LoadScene("parking_lot_level04");
    Time.timeScale = 1;
    unlockLevel04 = true;
    audioBackground.StopBack();
    }
}

//load levelfive..
public void playLevelFive()
{
    if(levelNo05 == 1 || unlockLevel05)
    {
      SceneManager.LoadScene("parking_lot_level05");
      Time.timeScale = 1;
      unlockLevel05 =true;
      audioBackground.StopBack();
    }
}
//load levelsix..
public void playLevelSix()
{
    if(levelNo06 == 1 || unlockLevel06)
    {
       SceneManager.LoadScene("parking_lot_level06");
       Time.timeScale = 1;
       unlockLevel06 = true;
       audioBackground.StopBack();
    }
}
//load levelSeven..
public void playLevelSeven()
{
    // Same gate and steps for level 7: check, load, reset the time scale, record the flag, stop
    // the music.
    if(levelNo07 == 1 || unlockLevel07)
    {
        SceneManager.LoadScene("parking_lot_level07");
       Time.timeScale = 1; 
       unlockLevel07 = true;
       audioBackground.StopBack();
     }  
}
//load levelEight..
public void playLevelEight()
{
    if(levelNo08 == 1 || unlockLevel08)
    {
      SceneManager.LoadScene("parking_lot_level08");
    Time.timeScale = 1;
    unlockLevel08 = true; 
    audioBackground.StopBack();
    }
}
//load levelNine..
public void playLevelNine()
{
    if(levelNo09 == 1 || unlockLevel09)
    {
        SceneManager.LoadScene("parking_lot_level09");
    Time.timeScale = 1;
    unlockLevel09 = true;
    audioBackground.StopBack();
    }
}

//load levelTen..
public void playLevelTen()
{
    if(levelNo10 == 1 || unlockLevel10)
    {
        // Scene names run from parking_lot_level01 to parking_lot_level20, and each must be a
        // scene in the build settings or LoadScene cannot open it.
        SceneManager.LoadScene("parking_lot_level10");
    Time.timeScale = 1;
    unlockLevel10 = true;
    audioBackground.StopBack();
    }
}

//load levelEleven..
public void playLevelEleven()
{
    if(levelNo11 == 1 || unlockLevel11)
    {
        SceneManager.LoadScene("parking_lot_level11");
        Time.timeScale = 1;
        unlockLevel11 = true;
        audioBackground.StopBack();
    }
}
//load levelTwelve..
public void playLevelTwelve()
{
    if(levelNo12 == 1 || unlockLevel12)
    {
        SceneManager.LoadScene("parking_lot_level12");
        Time.timeScale = 1;
        unlockLevel12 = true;
        audioBackground.StopBack();
    }
}
//load levelThirteen..
public void playLevelThirteen()
{
    if(levelNo13 == 1 || unlockLevel13)
    {
        SceneManager.LoadScene("parking_lot_level13");
        Time.timeScale = 1;
        unlockLevel13 = true;
        audioBackground.StopBack();
    }
}
//play levelForteen..
public void playLevelForteen()
{
    if(levelNo14 == 1 || unlockLevel14)
    {
        SceneManager.LoadScene("parking_lot_level14");
        Time.timeScale = 1;
     unlockLevel14 = true;   
     audioBackground.StopBack();
    }
}
//play levelfifteen..
public void playLevelFifteen()
{
    // Level 15 uses the same order of steps as every other gated level.
    if(levelNo15 == 1 || unlockLevel15)
    {
        SceneManager.LoadScene("parking_lot_level15");
        Time.timeScale = 1;
        unlockLevel15 = true;
        audioBackground.StopBack();
    }
}
//play levelSixteen..
public void playLevelSixteen()
{
    if(levelNo16 == 1 || unlockLevel16)
    {
        SceneManager.LoadScene("parking_lot_level16");
        Time.timeScale = 1;
        unlockLevel16 = true;
        audioBackground.StopBack();
    }
}
//play levelSeventeen..
public void playLevelSeventeen()
{
    if(levelNo17 == 1 || unlockLevel17)
    {
 SceneManager.LoadScene("parking_lot_level17");
        Time.timeScale = 1;   
        unlockLevel17 = true; 
        audioBackground.StopBack();
    }
}
//play levelEighteen..
public void playLevelEighteen()
{
    if(levelNo18 == 1 || unlockLevel18)
    {
        SceneManager.LoadScene("parking_lot_level18");
        Time.timeScale = 1;
        unlockLevel18 = true;
        audioBackground.StopBack();
    }
}
//play levelNineteen..
public void playLevelNineteen()
{
    if(levelNo19 == 1 || unlockLevel19)
    {
        SceneManager.LoadScene("parking_lot_level19");
        Time.timeScale = 1;
        unlockLevel19 = true;
        audioBackground.StopBack();
    }
}
//play levelTwenty..
public void playLevelTwenty()
{
    if(levelNo20 == 1 || unlockLevel20)
    {
        // Last play method; the scene name, key and flag all use 20.
        SceneManager.LoadScene("parking_lot_level20");
        Time.timeScale = 1;
        unlockLevel20 = true;
        audioBackground.StopBack();
    }
}

/*
unlock level animation..
*/
IEnumerator animateLevel02()
{
        // Timeline of each unlock animation: at 1 s the lock hides and the animation object
        // appears, and at 2 s the animation object hides and the number appears. WaitForSeconds
        // counts scaled time, so with Time.timeScale at 0 the lock would stay up.
        yield return new WaitForSeconds (1f);
        levelTwoLock.SetActive(false);
        // The animation object is shown only for the middle second. It has to be inactive when the
        // scene loads, since nothing here hides it beforehand.
        animationButton02.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton02.SetActive(false);
        // The final state matches what Start shows directly for an already-animated level, so both
        // paths end the same.
        levelTwoNum.SetActive(true);


}
IEnumerator animateLevel03()
{
        yield return new WaitForSeconds (1f);
        levelThreeLock.SetActive(false);
        animationButton03.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton03.SetActive(false);
        levelThreeNum.SetActive(true);


}
/// <summary>
/// Same two-step sequence for level 4.
/// </summary>
IEnumerator animateLevel04()
{
        yield return new WaitForSeconds (1f);
        levelFourLock.SetActive(false);
        animationButton04.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton04.SetActive(false);
        levelFourNum.SetActive(true);


}
IEnumerator animateLevel05()
{
        yield return new WaitForSeconds (1f);
        levelFiveLock.SetActive(false);
        animationButton05.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton05.SetActive(false);
        levelFiveNum.SetActive(true);


}
IEnumerator animateLevel06()
{
        yield return new WaitForSeconds (1f);
        levelSixLock.SetActive(false);
        animationButton06.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton06.SetActive(false);
        levelSixNum.SetActive(true);


}
IEnumerator animateLevel07()
{
        yield return new WaitForSeconds (1f);
        levelSevenLock.SetActive(false);
        animationButton07.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton07.SetActive(false);
        levelSevenNum.SetActive(true);


}
IEnumerator animateLevel08()
{
        yield return new WaitForSeconds (1f);
        levelEightLock.SetActive(false);
        animationButton08.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton08.SetActive(false);
        levelEightNum.SetActive(true);


}
IEnumerator animateLevel09()
{
        yield return new WaitForSeconds (1f);
        levelNineLock.SetActive(false);
        animationButton09.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton09.SetActive(false);
        levelNineNum.SetActive(true);


}
IEnumerator animateLevel10()
{
    // Logs once when the level 10 coroutine begins, before its first wait.
    Debug.Log("Coroutine called....");
        yield return new WaitForSeconds (1f);
        levelTenLock.SetActive(false);
        animationButton10.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton10.SetActive(false);
        // Both digits appear together at the end, as in Start's direct branch for level 10.
        levelTenNum01.SetActive(true);
        levelTenNum02.SetActive(true);


}
IEnumerator animateLevel11()
{
        yield return new WaitForSeconds (1f);
        levelElevenLock.SetActive(false);
        animationButton11.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton11.SetActive(false);
        levelElevenNum01.SetActive(true);
        levelElevenNum02.SetActive(true);


}
IEnumerator animateLevel12()
{
        yield return new WaitForSeconds (1f);
        levelTwelveLock.SetActive(false);
        animationButton12.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton12.SetActive(false);
        levelTwelveNum01.SetActive(true);
        levelTwelveNum02.SetActive(true);


}
IEnumerator animateLevel13()
{
        yield return new WaitForSeconds (1f);
        levelThirteenLock.SetActive(false);
        animationButton13.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton13.SetActive(false);
        levelThirteenNum01.SetActive(true);
        levelThirteenNum02.SetActive(true);


}
IEnumerator animateLevel14()
{
        yield return new WaitForSeconds (1f);
        levelFourteenLock.SetActive(false);
        animationButton14.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton14.SetActive(false);
        levelFourteenNum01.SetActive(true);
        levelFourteenNum02.SetActive(true);


}
/// <summary>
/// Same sequence for level 15, ending with both number objects shown.
/// </summary>
IEnumerator animateLevel15()
{
        yield return new WaitForSeconds (1f);
        levelFifteenLock.SetActive(false);
        animationButton15.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton15.SetActive(false);
        levelFifteenNum01.SetActive(true);
        levelFifteenNum02.SetActive(true);


}
IEnumerator animateLevel16()
{
        yield return new WaitForSeconds (1f);
        levelSixteenLock.SetActive(false);
        animationButton16.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton16.SetActive(false);
        levelSixteenNum01.SetActive(true);
        levelSixteenNum02.SetActive(true);


}
IEnumerator animateLevel17()
{
        yield return new WaitForSeconds (1f);
        levelSeventeenLock.SetActive(false);
        animationButton17.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton17.SetActive(false);
        levelSeventeenNum01.SetActive(true);
        levelSeventeenNum02.SetActive(true);


}
IEnumerator animateLevel18()
{
        yield return new WaitForSeconds (1f);
        levelEighteenLock.SetActive(false);
        animationButton18.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton18.SetActive(false);
        levelEighteenNum01.SetActive(true);
        levelEighteenNum02.SetActive(true);


}
IEnumerator animateLevel19()
{
        yield return new WaitForSeconds (1f);
        levelNineteenLock.SetActive(false);
        animationButton19.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton19.SetActive(false);
        levelNineteenNum01.SetActive(true);
        levelNineteenNum02.SetActive(true);


}
IEnumerator animateLevel20()
{
        // Same two-second sequence for level 20, the last button.
        yield return new WaitForSeconds (1f);
        levelTwentyLock.SetActive(false);
        animationButton20.SetActive(true);
        yield return new WaitForSeconds (1f);
        animationButton20.SetActive(false);
        // Both digits are turned on last, after the animation object is hidden, so the number
        // never overlaps the animation.
        levelTwentyNum01.SetActive(true);
        levelTwentyNum02.SetActive(true);


}


}
