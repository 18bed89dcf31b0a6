/*
 * Wraps an account's forms as a plugin: the constructor builds the main form, then a template form
 * around it, and start, stop and count reset go to the main form. A helper XORs each character of
 * a string with a key.
 */
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

class Module1
{
  public static string SERT(string e, int n)
  {
    // Returns null unless the caller is in this same assembly, compared by full name.
    if (Assembly.GetExecutingAssembly().FullName == Assembly.GetCallingAssembly().FullName)
    {
      string x = e;
      StringBuilder s = new StringBuilder();
      for (int ds = 0; ds < x.Length; ds++)
      {
        char by = x[ds];
        // The cast to char keeps only the low 16 bits of n, and applying the same n twice restores
        // the text.
        s.Append((char)(by ^ n));
      }
      return s.ToString();
    }
    return null;
  }

  public static string HTMLDecode(string s)
  {
    return System.Net.WebUtility.HtmlDecode(s);
  }
}


namespace Obsalin
{
  public class AppPlugin : IPlugin2
  {
    public readonly Account Account;
    public readonly FrmGarroRel FrmPlugin;
    public readonly FrmTemplate FrmTemplate;
    public AppPlugin(Account account, dynamic frmMenu)
    {
      Account = account;
      FrmPlugin = new FrmGarroRel(account, frmMenu);
      // FrmPlugin must be built first because the template form takes it.
      FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
    }
    public string Name()
    {
      // Joins the account code and id around a separator decoded at runtime.
      return Account.Code + Module1.SERT("ׇ", 1647576550) + Account.Id;
    }
    public FrmTemplate PluginForm()
    {
      return FrmTemplate;
    }
    /// <summary>
    /// Has no await, so the returned task completes as soon as FrmPlugin.Start returns.
    /// </summary>
    public async Task Start()
    {
      FrmPlugin.Start();
    }
    public void Stop()
    {
      FrmPlugin.Close();
    }
    public void ResetCount()
    {
      FrmPlugin.ResetCount();
    }
  }
}
