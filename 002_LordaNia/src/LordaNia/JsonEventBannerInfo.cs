/*
 * Holds two strings for an event banner: an image URL and a link value.
 */
namespace LordaNia
{
	public class JsonEventBannerInfo
	{
	    public string image_url;
	    public string link_value;
	}
}
