using System.Collections.Generic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Base;

namespace Alrinia.Client.Modules.ViewTemplates.FX.View.About;

public class AboutWindowViewModel : BaseWindowViewModel
{
    public AboutWindowViewModel(string title,string copyright, string imprint, string version, List<LicenseItem> licenses)
    {
       Title=title;
       Copyright = copyright;
       Imprint=imprint;
       Licenses = licenses;
       Version = version;
    }

    public string Title { get; }
    public string Imprint { get;  }
    public string Copyright { get;  }
    public string Version { get; }
    /// <summary>
    /// Holds the caller's list reference, so later changes to that list show here.
    /// </summary>
    public List<LicenseItem> Licenses { get; }
    
}
