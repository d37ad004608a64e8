/*
 * Holds each enemy's pose, timing and target fields, plus one shared static flag.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {
	public static bool isPlayerAttacked;
	public bool isInRunningPose;
	public float timethink;
	public bool isReadyToAttack;
	public bool isAttackable;
	public bool isGotPosion;
	public GameObject[] targetObj;
}
