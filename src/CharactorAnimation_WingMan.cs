/*
 * The wing-man's attack reaches the door through SendAttackEvent; AttackEnd asks AI_WingMan for
 * the next one.
 */
public class CharactorAnimation_WingMan : CharactorAnimationCR
{
}
