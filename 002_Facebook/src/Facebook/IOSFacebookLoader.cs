/*
 * Supplies the iOS Facebook component through the factory, adding one when none exists.
 */
using Facebook;

namespace Facebook
{
	public class IOSFacebookLoader : FB.CompiledFacebookLoader
	{
		public IOSFacebookLoader()
		{
		}
		
		override protected IFacebook fb {
			get { return FBComponentFactory.GetComponent<IOSFacebook>(IfNotExist.AddNew); }
		}
	}
}
