/*
 * Position of text relative to a bullet: none, start, end or inside.
 */
namespace TalraLio.Core.Text
{
	public enum BulletStatus
	{
		None,
		StartBullet,
		EndBullet,
		IsInBullet
	}
}
