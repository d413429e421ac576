/*
 * Starts the IEE executable with Process.Start and rethrows any failure as
 * AddinIEEInterfaceException, with the cause's message appended.
 */
using System;
using Weltador.Application.Docman.OfficeAddinDomain.Exceptions;
using Weltador.Application.Docman.OfficeAddinDomain.Interfaces;

namespace Weltador.Application.Docman.OfficeAddinDomain.Infrastructure
{
  public class ExeLauncher : ILauncher
  {

    public void Launch(string path, string arguments="")
    {
      try
      {
        LaunchIEEOnPath(path, arguments);
      }
      catch (Exception ex)
      {
        throw new AddinIEEInterfaceException("WELTADOR Document Management Office add-in was unable to launch WELTADOR Enterprise Explorer from the path in the settings: " + ex.Message, ex);
      }
    }

    void LaunchIEEOnPath(string path, string arguments)
    {
      // An empty argument string selects the single-parameter Process.Start overload, so no empty
      // argument list is passed.
      if (arguments == "")
      {
        System.Diagnostics.Process.Start(path);
      }
      else
      {
        System.Diagnostics.Process.Start(path, arguments);
      }
    }

    /// <summary>
    /// Behaves exactly like Launch, including the same error text.
    /// </summary>
    public void HelpLaunch(string path, string arguments = "")
    {
      try
      {
        LaunchIEEOnPath(path, arguments);
      }
      catch (Exception ex)
      {

        throw new AddinIEEInterfaceException("WELTADOR Document Management Office add-in was unable to launch WELTADOR Enterprise Explorer from the path in the settings: " + ex.Message, ex);

      }
    }
  }

}
