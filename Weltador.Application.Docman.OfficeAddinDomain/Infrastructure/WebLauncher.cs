/*
 * Opens the IEE web address through Process.Start and rethrows any failure as
 * AddinIEEInterfaceException with the cause's message.
 */
using Weltador.Application.Docman.OfficeAddinDomain.Exceptions;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;
using System;
using System.Diagnostics;

namespace Weltador.Application.Docman.OfficeAddinDomain.Infrastructure
{
  public class WebLauncher:ILauncher
  {

    public void Launch(string url, string arguments="")
    {
      try
      {
        // URL and arguments are joined into one string with nothing inserted between them, so the
        // arguments must begin with "?" and already be URL-escaped, as
        // EnterpriseExplorerUrlArguments builds them.
        Process.Start(url+ arguments);
      }
      catch (Exception ex)
      {
        throw new AddinIEEInterfaceException("WELTADOR Document Management Office add-in was unable to launch WELTADOR Enteprise Explorer from the url provided: " + ex.Message, ex);
      }
    }

    public void HelpLaunch(string url, string arguments = "")
    {
      try
      {
        Process.Start(url+ arguments);
      }
      catch (Exception ex)
      {
        throw new AddinIEEInterfaceException("WELTADOR Document Management Office add-in was unable to launch WELTADOR Enteprise Explorer from the url provided: " + ex.Message, ex);
      }
    }
  }

}
