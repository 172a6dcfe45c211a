/*
 * Switches the player's animation and effect names when a character transforms or reverts, unlocks
 * hidden item slots once their reward has been collected, and builds and looks up the relay and
 * stage tables. updateTransformCharacter works on the PlayerMove component of the current player
 * object, and each character branch sets the left and right animation names, the speed effect and
 * the transition animation. _initRelayMode and _initStageMode fill the lists that
 * getRelayCharacterInfo and getStageMode read, so they must run before those getters are used.
 * updateStageMode then turns the stage chosen by the user's battle score into the shared stage
 * condition and the result flags.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 데이터를 초기화 시키는 역할을 수행한다.
/// </summary>
public partial class GameData : Singleton<GameData>
{
    /// <summary>
    /// 캐릭터를 변신 시킵니다.
    /// </summary>
    /// <param name="charID">캐릭터 ID</param>
    /// <param name="isTransform">캐릭터의 변신 유무</param>
    public void updateTransformCharacter(CHAR_ID charID, bool isTransform)
    {
        // The counter is raised before any character check, so every call counts: reverting counts
        // as well as transforming, and so does an id that no branch below handles.
        transformCount++;

        // The werewolf is the only branch that stores its names in CharacterPath before passing
        // them on. Every other branch passes string literals straight to PlayerMove and leaves
        // CharacterPath as it was.
        if (charID == CHAR_ID.CHAR_WEREWOLF)
        {
            if (isTransform)
            {
                // After this write, any code that reads CharacterPath for the werewolf gets the
                // transformed names until a later call with isTransform false writes the base
                // names back.
                CharacterPath[charID].aniName.aniLeft = "werewolf_transform_left";
                CharacterPath[charID].aniName.aniRight = "werewolf_transform_right";

                // PlayerMove gets the same strings that were just stored, so the entry in the
                // table and the live player stay in step for this character.
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName(CharacterPath[charID].aniName.aniLeft);
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName(CharacterPath[charID].aniName.aniRight);
                // The speed effect's animator starts the new clip at once. The move and turn
                // effect names are only stored on PlayerMove, which plays them later from its own
                // code.
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_werewolf_transform_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_werewolf_transform_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_werewolf_transform_turn");

                // Every branch sets this flag to true, whether the character is transforming or
                // reverting. Only transformAnimationName tells the two apart, through its _on or
                // _off suffix.
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "werewolf_transform_on";
            }
            else
            {
                // The revert path restores the base names, which are the same strings with
                // "_transform" left out, and writes them back into CharacterPath so the table no
                // longer holds the transformed pair.
                CharacterPath[charID].aniName.aniLeft = "werewolf_left";
                CharacterPath[charID].aniName.aniRight = "werewolf_right";

                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName(CharacterPath[charID].aniName.aniLeft);
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName(CharacterPath[charID].aniName.aniRight);
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_werewolf_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_werewolf_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_werewolf_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                // The revert still plays a transition clip, the _off variant, so that the change
                // back is animated just as the transformation is.
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "werewolf_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_MECHANICAL)
        {
            // Only the animation names, the speed effect and the transition clip change for this
            // character. The move and turn effect names are not set here, so PlayerMove keeps
            // whatever names it held before the call.
            if (isTransform)
            {
                // The names come from literals, so CharacterPath for this character keeps its
                // stored values through both transforming and reverting.
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("mechanical_transform_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("mechanical_transform_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_mechanical_transform_speed");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "mechanical_transform_on";
            }
            else
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("mechanical_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("mechanical_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_mechanical_speed");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "mechanical_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_DRAGONRIDER)
        {
            if (isTransform)
            {
                // Like most branches, this one follows the naming pattern
                // "<name>_transform_left/right" for the transformed form and
                // "effect_<name>_transform_speed/move/turn" for its effects. The revert branch
                // uses the same names without "_transform".
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("dragonrider_transform_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("dragonrider_transform_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_dragonrider_transform_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_dragonrider_transform_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_dragonrider_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "dragonrider_transform_on";
            }
            else
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("dragonrider_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("dragonrider_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_dragonrider_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_dragonrider_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_dragonrider_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "dragonrider_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_MAGICALGIRL)
        {
            // Besides the werewolf, this branch and the others down to druid repeat the same seven
            // steps. Sun Wukong and the monk are the exceptions: like the mechanical branch, they
            // set no move or turn effect names.
            if (isTransform)
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("magicalgirl_transform_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("magicalgirl_transform_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_magicalgirl_transform_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_magicalgirl_transform_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_magicalgirl_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "magicalgirl_transform_on";
            }
            else
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("magicalgirl_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("magicalgirl_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_magicalgirl_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_magicalgirl_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_magicalgirl_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "magicalgirl_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_ELEMENTALIST)
        {
            if (isTransform)
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("elementalist_transform_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("elementalist_transform_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_elementalist_transform_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_elementalist_transform_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_elementalist_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "elementalist_transform_on";
            }
            else
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("elementalist_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("elementalist_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_elementalist_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_elementalist_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_elementalist_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "elementalist_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_ICEQUEEN)
        {
            if (isTransform)
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("icequeen_transform_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("icequeen_transform_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_icequeen_transform_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_icequeen_transform_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_icequeen_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "icequeen_transform_on";
            }
            else
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("icequeen_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("icequeen_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_icequeen_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_icequeen_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_icequeen_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "icequeen_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_DOKKAEBI)
        {
            if (isTransform)
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("dokkaebi_transform_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("dokkaebi_transform_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_dokkaebi_transform_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_dokkaebi_transform_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_dokkaebi_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "dokkaebi_transform_on";
            }
            else
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("dokkaebi_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("dokkaebi_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_dokkaebi_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_dokkaebi_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_dokkaebi_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "dokkaebi_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_FALLENANGEL)
        {
            // A new transformable character needs a branch of its own in this chain. Without one,
            // the call only raises transformCount and changes none of the player's animations.
            if (isTransform)
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("fallenangel_transform_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("fallenangel_transform_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_fallenangel_transform_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_fallenangel_transform_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_fallenangel_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "fallenangel_transform_on";
            }
            else
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("fallenangel_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("fallenangel_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_fallenangel_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_fallenangel_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_fallenangel_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "fallenangel_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_SKELETONKING)
        {
            if (isTransform)
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("skeletonking_transform_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("skeletonking_transform_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_skeletonking_transform_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_skeletonking_transform_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_skeletonking_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "skeletonking_transform_on";
            }
            else
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("skeletonking_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("skeletonking_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_skeletonking_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_skeletonking_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_skeletonking_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "skeletonking_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_MADWARRIOR)
        {
            if (isTransform)
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("madwarrior_transform_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("madwarrior_transform_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_madwarrior_transform_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_madwarrior_transform_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_madwarrior_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "madwarrior_transform_on";
            }
            else
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("madwarrior_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("madwarrior_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_madwarrior_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_madwarrior_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_madwarrior_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "madwarrior_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_BATTLESUITGIRL)
        {
            if (isTransform)
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("battlesuitgirl_transform_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("battlesuitgirl_transform_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_battlesuitgirl_transform_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_battlesuitgirl_transform_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_battlesuitgirl_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "battlesuitgirl_transform_on";
            }
            else
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("battlesuitgirl_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("battlesuitgirl_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_battlesuitgirl_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_battlesuitgirl_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_battlesuitgirl_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "battlesuitgirl_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_TRIBECHIEF)
        {
            if (isTransform)
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("tribechief_transform_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("tribechief_transform_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_tribechief_transform_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_tribechief_transform_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_tribechief_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "tribechief_transform_on";
            }
            else
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("tribechief_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("tribechief_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_tribechief_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_tribechief_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_tribechief_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "tribechief_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_SUNWUKONG)
        {
            // Like the mechanical branch, this one sets no move or turn effect names, so the
            // previous effect names stay in place after both transforming and reverting.
            if (isTransform)
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("sunwukong_transform_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("sunwukong_transform_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_sunwukong_transform_speed");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "sunwukong_transform_on";
            }
            else
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("sunwukong_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("sunwukong_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_sunwukong_speed");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "sunwukong_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_MONK)
        {
            // The monk branch has the same reduced set of steps as the branches above it:
            // animation names, speed effect and transition clip only.
            if (isTransform)
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("monk_transform_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("monk_transform_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_monk_transform_speed");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "monk_transform_on";
            }
            else
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("monk_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("monk_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_monk_speed");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "monk_transform_off";
            }
        }
        else if (charID == CHAR_ID.CHAR_DRUID)
        {
            // Druid is the last branch. The chain has no final else, so an id matched by none of
            // the branches passes through without any change apart from the counter.
            if (isTransform)
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("druid_transform_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("druid_transform_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_druid_transform_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_druid_transform_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_druid_transform_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "druid_transform_on";
            }
            else
            {
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setLeftAniName("druid_left");
                Singleton<GameData>.Instance.GameManager.Player.GetComponent<PlayerMove>().setRightAniName("druid_right");
                GameManager.Player.GetComponent<PlayerMove>().SpeedEffect.transform.GetComponent<tk2dSpriteAnimator>().Play("effect_druid_speed");
                GameManager.Player.GetComponent<PlayerMove>().setMoveEffectName("effect_druid_move");
                GameManager.Player.GetComponent<PlayerMove>().setTurnEffectName("effect_druid_turn");

                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().isTransformAnimation = true;
                // The off-clip is set last in every branch, after the names and effects, so that
                // PlayerMove sees a complete set of names once the flag is true.
                GameMgr.GetComponent<GameMgr>().Player.GetComponent<PlayerMove>().transformAnimationName = "druid_transform_off";
            }
        }
    }

    /// <summary>
    /// 히든 아이템 슬롯을 오픈 시킵니다.
    /// </summary>
    public void updateHiddenItem()
    {
        // Every item in ItemPath is visited on each call. Items that are already visible are
        // passed over without calling the reward check.
        foreach (KeyValuePair<ITEM_ID, ItemInfo> info in ItemPath)
        {
            if (info.Value.isHidden)
            {
                // The reward check runs only for items that are still hidden, so an item's reward
                // status is checked only until its slot is unlocked.
                if (getIsGetReward(info.Key))
                {
                    // The indexer is only read here, and the flag is set on the returned object,
                    // so the dictionary's keys do not change and the foreach can go on. The change
                    // is one-way: this method never hides an item again.
                    ItemPath[info.Key].isHidden = false;
                }
            }
        }
    }

    /// <summary>
    /// Builds the relay table: RELAY_MAX_COUNT levels, each run by the character of the same
    /// order in the character table, in its first skin.
    /// </summary>
    private void _initRelayMode()
    {
        // Clearing first lets the table be rebuilt without duplicate entries. Without the clear, a
        // second call would append a second set and move every index used by
        // getRelayCharacterInfo.
        _relayCharacterList.Clear();
        for (int i = 0; i < RELAY_MAX_COUNT; i++)
        {
            // Each level number is one higher than its list index, and the character is the index
            // cast to CHAR_ID. For example, i = 0 gives level 1 with (CHAR_ID)0, and i = 2 gives
            // level 3 with (CHAR_ID)2. The last argument works out to 0.0005.
            _relayCharacterList.Add(new RelayCharacterInfo(i + 1, (CHAR_ID)i, 0, 0.05f, 5f / 10000f));
        }
    }

    /// <summary>
    /// Builds the 100 stages (levels 0 to 99) that getStageMode indexes. Each is a BATTLE stage to
    /// STAGE_MODE_BATTLE_MAX_STAIRS against the character of the same order in the character table.
    /// </summary>
    private void _initStageMode()
    {
        // As with the relay table, the clear keeps a rebuild from appending a second set of 100
        // entries, which would leave getStageMode reading the old first set.
        _stageModeList.Clear();
        for (int level = 0; level < 100; level++)
        {
            // Unlike the relay table, stage levels start at 0, so list index and level are equal:
            // level 7 is _stageModeList[7] and faces (CHAR_ID)7. The last argument works out to
            // 0.001.
            _stageModeList.Add(new StageModeInfo(level, MODE_STAGE_TYPE.BATTLE, (CHAR_ID)level, STAGE_MODE_BATTLE_MAX_STAIRS, 0.1f, 0.005f, 5f / 5000f));
        }
    }

    /// <summary>
    /// Returns the stage for a given number. Stages below 100 come straight from the table; higher
    /// numbers reuse the table's characters in a cycle, with level 100 and the conditions of the
    /// last stage.
    /// </summary>
    public StageModeInfo getStageMode(int stage)
    {
        // A stage below 100 is used directly as a list index. This needs _initStageMode to have
        // filled all 100 entries, and a negative stage reaches the List indexer and throws
        // ArgumentOutOfRangeException.
        if(stage < 100)
        {
            return _stageModeList[stage];
        }
        else
        {
            // The last entry, level 99 in the table built above, supplies condition1 and
            // condition2 for every stage from 100 upward.
            StageModeInfo defaultInfo = _stageModeList[_stageModeList.Count - 1];
            // The level is always reported as 100, and only the character cycles. For example,
            // stage 257 gives 257 % 100 = 57, so the opponent is the character of entry 57, with
            // entry 99's conditions. A new object is made on each call.
            return new StageModeInfo(100, MODE_STAGE_TYPE.BATTLE, _stageModeList[stage % 100].charID, defaultInfo.condition1, defaultInfo.condition2, 0.005f, 5f / 5000f);
        }
    }

    /// <summary>
    /// 스테이지모드스테이지 데이터를 갱신 시킵니다.
    /// </summary>
    public void updateStageMode()
    {
        // Outside BATTLE mode this method changes nothing, and the stage fields keep their earlier
        // values.
        if (Singleton<GameData>.Instance.SelectMode == MODE_ID.BATTLE)
        {
            // The user's battle score is used as the stage number, so a score of 5 loads entry 5,
            // and any score of 100 or more gets getStageMode's level-100 entry.
            StageModeInfo modeInfo = Singleton<GameData>.Instance.getStageMode(Singleton<UserData>.Instance.BattleScore);

            int conditionCount = 0;
            // The stage type chooses how the conditions are read. Every entry built by
            // _initStageMode is of type BATTLE, so for those entries only condition1 is used.
            if (modeInfo.type == MODE_STAGE_TYPE.TIME)
            {
                conditionCount = modeInfo.condition1;
                // The TIME type also sets the starting time, dividing condition2 by 100 as a
                // float; for example, a condition2 of 250 gives 2.5.
                Singleton<GameData>.Instance.timeModeStartTime = modeInfo.condition2 / 100f;
            }
            else if (modeInfo.type == MODE_STAGE_TYPE.BATTLE)
            {
                // BATTLE and every other type take condition1 as the count, the same as TIME. Only
                // TIME also sets timeModeStartTime.
                conditionCount = modeInfo.condition1;
            }
            else
            {
                conditionCount = modeInfo.condition1;
            }

            // The clear and win flags are reset here so that a new stage does not start with the
            // previous stage's result.
            Singleton<GameData>.Instance.isClearStage = false;
            Singleton<GameData>.Instance.stageModeType = modeInfo.type;
            Singleton<GameData>.Instance.isBattlePlayerWin = false;
            // The same count goes into both stageCondition and timeModeCount, so both start equal
            // at the beginning of every battle stage.
            Singleton<GameData>.Instance.stageCondition = conditionCount;
            Singleton<GameData>.Instance.timeModeCount = conditionCount;
        }
    }

    /// <summary>
    /// 펫 경험치 아이템을 갖고 있으면 히든 아이템 슬롯을 오픈 시킵니다.
    /// </summary>
    public void updatePetExpHiddenItem()
    {
        // This is the same unlock pass as updateHiddenItem, applied to pet experience items and
        // their own reward check.
        foreach (KeyValuePair<PET_EXP_ITEM_ID, PetExpItemInfo> info in PetExpItemPath)
        {
            if (info.Value.isHidden)
            {
                // As with normal items, only hidden entries are checked, and a pet item that is
                // already visible is never hidden again.
                if (getIsGetPetExpReward(info.Key))
                {
                    // The flag is changed on the object returned by the indexer, so the dictionary
                    // being looped over is not modified.
                    PetExpItemPath[info.Key].isHidden = false;
                }
            }
        }
    }

    /// <summary>
    /// index에 해당하는 릴레이 캐릭터 정보를 가져옵니다. 목록에 없으면 기본 정보를 돌려줍니다.
    /// </summary>
    public RelayCharacterInfo getRelayCharacterInfo(int index)
    {
        // Any index below Count returns the stored entry, so index 0 gives the level-1 relay
        // character. A negative index also passes this test and then throws in the List indexer.
        if(_relayCharacterList.Count > index)
        {
            return _relayCharacterList[index];
        }
        else
        {
            // An index at or past the end of the table gets a new entry at level 101 with
            // CHAR_SWORDSMEN and 1 in the third slot, where the table uses 0. It keeps the table's
            // last two values.
            return new RelayCharacterInfo(101, CHAR_ID.CHAR_SWORDSMEN, 1, 0.05f, 5f / 10000f);
        }
    }
}
