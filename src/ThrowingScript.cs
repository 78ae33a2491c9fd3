/*
 * Static state only: the chosen projectile (Paper by default), a grenade flag and three strings
 * equal to their field names.
 */
using UnityEngine;

public class ThrowingScript : MonoBehaviour {
	public static bool selectGrenade;
	public static string selectedObject = "Paper";
	public static string unlockOffice = "unlockOffice";
	public static string unlockBedroom = "unlockBedroom";
	public static string unlockLivingroom = "unlockLivingroom";
}
