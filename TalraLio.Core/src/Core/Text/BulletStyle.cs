/*
 * Bullet list style: bulleted or numbered.
 */
namespace TalraLio.Core.Text
{
	public enum BulletStyle
	{
		Bulleted,
		Numbered
	}
}
