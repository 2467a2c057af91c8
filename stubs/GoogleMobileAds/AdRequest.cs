// Stand-in for the ad SDK (GoogleMobileAds): ad requests and their builder.
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public readonly List<string> Keywords = new List<string>();

		public class Builder
		{
			readonly AdRequest request = new AdRequest();

			public Builder AddKeyword(string keyword)
			{
				request.Keywords.Add(keyword);
				return this;
			}

			public AdRequest Build()
			{
				return request;
			}
		}
	}

	public class AdFailedToLoadEventArgs : System.EventArgs
	{
		public string Message;
	}
}
