/*
 * The crocodile bites the door: its "Attack" animation sends SendAttackEvent, then AttackEnd
 * asks AI_Crocodile for the next attack.
 */
public class CharactorAnimation_Crocodile : CharactorAnimationCR
{
}
