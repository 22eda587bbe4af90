/*
 * Drives an embedded web browser form synchronously so that other classes can read game pages as
 * HTML documents. Each page load sets mLoading, starts the browser and then polls through Delay
 * until OnDocumentComplete clears the flag. Before clearing it, ResolveInterface parses the new
 * location into the Document fields, the current universe and the current interface.
 * Navigate(universe, interface) first tries the page directly; if the page does not resolve to the
 * wanted interface, it logs in, switches universe and tries once more. The Get helpers then pick
 * elements from the loaded Document by position or by name, and cInterfaceStarbase reads its pages
 * through them.
 */
using System;
using System.Windows.Forms;

namespace Brisavel.Pardus.Interface
  {
  public class cInterface
    {
    #region "Constants"

    /// <summary>
    /// Page file names that ResolveInterface and Login compare with the last path segment of the
    /// current location.
    /// </summary>
    private const string PAGE_GAME = "game.php";
    private const string PAGE_INDEX = "index.php";
    private const string PAGE_NAV = "main.php";

    private const string PAGE_OV_SHIP = "overview_ship.php";
    private const string PAGE_OV_BUILDINGS = "overview_buildings.php";

    private const string PAGE_OV_LOG_COMMODITIES = "overview_tl_res.php";
    private const string PAGE_OV_LOG_EQUIPMENT = "overview_tl_eq.php";
    private const string PAGE_OV_LOG_MISSIONS = "overview_missions_log.php";
    private const string PAGE_OV_LOG_COMBAT = "overview_combat_log.php";

    private const string PAGE_SB_OVERVIEW = "starbase_overview.php";
    private const string PAGE_SB_BUILD_SHIPS = "starbase_ship_construction.php";
    private const string PAGE_SB_BUILD_EQUIPMENT = "starbase_eq_construction.php";

    private const string QUERY_LOGIN = "section=login";
    private const string QUERY_LOGIN_ACCOUNTPLAY = "section=account_play";
    private const string QUERY_LOGIN_CHANGEUNIVERSE = "section=account_play&universe=";

    #endregion
    #region "Members"

    public readonly cInterfaceStarbase Starbase;

    /// <summary>
    /// Host label, page file and query of the current location. ResolveInterface sets them, and
    /// they are emptied after a navigation error, an invalid session or a non-http location.
    /// </summary>
    internal string DocumentDomain;
    internal string DocumentFile;
    internal string DocumentQuery;

    private AxSHDocVw.AxWebBrowser mBrowser;
    /// <summary>
    /// Time of the last complete load. NavigateUnsafe reuses a page younger than five minutes, and
    /// MinValue forces the first matching request to reload.
    /// </summary>
    private DateTime mCompleted;
    private Forms.fInterface mForm;
    private tInterface mInterface;
    /// <summary>
    /// Set before each browser action and cleared by OnDocumentComplete; every wait loop polls it.
    /// </summary>
    private bool mLoading;
    private Data.cUniverse mUniverse;

    private readonly cManager mManager;

    #endregion
    #region "Constructors"

    public cInterface(cManager Manager)
      {
      mManager = Manager;
      mForm = new Forms.fInterface();
      mBrowser = mForm.eBrowser;
      mBrowser.DocumentComplete += OnDocumentComplete;
      mBrowser.NavigateError += OnNavigateError;
      mCompleted = DateTime.MinValue;
      // Starting at Error with the default universe means the first NavigateUnsafe call cannot
      // match and must load a page.
      mInterface = tInterface.Error;
      mUniverse = Manager.Universes.Default;
      DocumentDomain = "";
      DocumentFile = "";
      DocumentQuery = "";
      Starbase = new cInterfaceStarbase(Manager);
      }

    #endregion
    #region "Methods"

    /// <summary>
    /// Waits for the page load that the click causes, like Navigate(string) but with no time limit,
    /// so it returns only after a DocumentComplete event.
    /// </summary>
    internal void Click(mshtml.HTMLInputElement Button)
      {
      mLoading = true;
      Button.click();
      while (mLoading)
        Delay();
      }

    /// <summary>
    /// The index counts every input element of the current document in document order, so callers
    /// depend on the exact page layout.
    /// </summary>
    internal mshtml.HTMLInputElement GetInputElement(int Index)
      {
      mshtml.IHTMLElementCollection elements =
        Document.getElementsByTagName("input");
      return (mshtml.HTMLInputElement)(elements.item(Index));
      }

    /// <summary>
    /// Arguments are column then row, but the row is looked up first; both indexes start at zero.
    /// </summary>
    internal mshtml.HTMLTableCell GetTableCell(
      mshtml.HTMLTable Table, int ColumnIndex, int RowIndex)
      {
      mshtml.HTMLTableRow row;

      row = (mshtml.HTMLTableRow)(Table.rows.item(RowIndex));
      return (mshtml.HTMLTableCell)(row.cells.item(ColumnIndex));
      }

    internal mshtml.HTMLTable GetTableElement(int Index)
      {
      mshtml.IHTMLElementCollection elements =
        Document.getElementsByTagName("table");
      return (mshtml.HTMLTable)(elements.item(Index));
      }

    internal mshtml.HTMLInputElement GetInputElementByName(
      string Name, int Index)
      {
      mshtml.IHTMLElementCollection elements = Document.getElementsByName(Name);
      return (mshtml.HTMLInputElement)(elements.item(Index));
      }

    /// <summary>
    /// Returns true once the wanted page is reached. After a failed direct attempt it logs in and
    /// switches universe, either of which may throw, and then returns the result of one retry.
    /// </summary>
    internal bool Navigate(Data.cUniverse Universe, tInterface Interface)
      {
      if(NavigateUnsafe(Universe, Interface)) return true;
      Login();
      ChangeUniverse(Universe);
      return NavigateUnsafe(Universe, Interface);
      }

    #endregion
    #region "Properties"

    internal mshtml.HTMLDocument Document
      {
      get { return ((mshtml.HTMLDocument)(mBrowser.Document)); }
      }

    internal tInterface Interface
      {
      get { return (mInterface); }
      }

    #endregion
    #region "Helpers"

    /// <summary>
    /// Loads the index page with the universe name in the query. ResolveInterface then sets
    /// mUniverse from the host label of the page that arrives, and anything other than the
    /// requested universe throws.
    /// </summary>
    private void ChangeUniverse(Data.cUniverse Universe)
      {
      if(mUniverse == Universe) return;
      Navigate(Url("www", PAGE_INDEX, QUERY_LOGIN_CHANGEUNIVERSE + Universe.Name));
      if(mUniverse != Universe)
        throw new Exception("Pardus: Can not switch to universe '" +
          Universe.Name + "' !");
      }

    /// <summary>
    /// Pumping messages after each 100 ms sleep lets the browser control on this thread raise its
    /// events; without it, the polled mLoading flag would never be cleared.
    /// </summary>
    private void Delay()
      {
      System.Threading.Thread.Sleep(100);
      Application.DoEvents();
      }

    /// <summary>
    /// The login page must load with the login query. The fields named acc and pw then receive the
    /// configured credentials, and the fourth input on the page is clicked. Login succeeds when the
    /// result is the game page or the index page with the account play query.
    /// </summary>
    private void Login()
      {
      mshtml.HTMLInputElement tmp;
      Navigate(Url("www", PAGE_INDEX, QUERY_LOGIN));
      if(DocumentFile != PAGE_INDEX)
        throw new Exception("Pardus: Can not connect to login page !");
      if(DocumentQuery != QUERY_LOGIN)
        throw new Exception("Pardus: Can not connect to login page !");
      tmp = GetInputElementByName("acc", 0);
      tmp.value = cConfig.PardusAccountMail;
      tmp = GetInputElementByName("pw", 0);
      tmp.value = cConfig.PardusAccountPassword;
      tmp = GetInputElement(3);
      Click(tmp);
      switch(DocumentFile)
        {
        case PAGE_GAME:
          return;
        case PAGE_INDEX:
          if(DocumentQuery == QUERY_LOGIN_ACCOUNTPLAY) return;
          break;
        }
      throw new Exception("Pardus: Login failed !");
      }

    /// <summary>
    /// Waits at most five minutes. On timeout it returns with mLoading still set and the Document
    /// fields left from whatever page last completed.
    /// </summary>
    private void Navigate(string Url)
      {
      DateTime timeout;

      timeout = DateTime.Now.AddMinutes(5);

      mLoading = true;
      mBrowser.Navigate(Url);
      while (mLoading)
        {
        Delay();
        if(System.DateTime.Now > timeout) return;
        }
      }

    /// <summary>
    /// When the interface and universe already match, a page loaded less than five minutes ago is
    /// reused and an older one is refreshed. Otherwise the page for the interface is loaded, and an
    /// interface with no page maps to a blank page, which resolves to Error. The result compares
    /// the resolved interface with the requested one.
    /// </summary>
    private bool NavigateUnsafe(Data.cUniverse Universe, tInterface Interface)
      {
      if(Interface == mInterface && Universe == mUniverse)
        {
        if(mCompleted.AddMinutes(5) > DateTime.Now) return true;
        mLoading = true;
        mBrowser.Refresh2();
        while (mLoading) Delay();
        }
      else
        {
        switch(Interface)
          {
          case tInterface.Nav:
            Navigate(Url(Universe, PAGE_NAV));
            break;

          case tInterface.SbBuildEquipment:
            Navigate(Url(Universe, PAGE_SB_BUILD_EQUIPMENT));
            break;
          case tInterface.SbBuildShips:
            Navigate(Url(Universe, PAGE_SB_BUILD_SHIPS));
            break;
          case tInterface.SbOverview:
            Navigate(Url(Universe, PAGE_SB_OVERVIEW));
            break;

          default:
            Navigate("about:blank");
            break;
          }
        }
      return (mInterface == Interface);
      }

    private void OnDocumentComplete(
      object Sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent Args)
      {
      // DocumentComplete also fires for frames, so only the event seen when the whole browser is
      // complete ends the wait.
      if(mBrowser.ReadyState != SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE)
        return;
      ResolveInterface();
      mLoading = false;
      mCompleted = DateTime.Now;
      }

    private void OnNavigateError(
      object Sender, AxSHDocVw.DWebBrowserEvents2_NavigateErrorEvent Args)
      {
      // mLoading is not touched here, so a waiting Navigate(string) continues until a later
      // DocumentComplete or its time limit.
      mInterface = tInterface.Error;
      DocumentDomain = "";
      DocumentFile = "";
      DocumentQuery = "";
      }

    /// <summary>
    /// The location is split on '/'. For example, parts "http:", "", "u.host" and "main.php?a=b"
    /// give DocumentDomain "u", DocumentFile "main.php" and DocumentQuery "a=b". The host label
    /// selects the universe, falling back to the default for an unknown key. The file selects the
    /// interface; any other file, another scheme or the invalid-session title gives Error.
    /// </summary>
    private void ResolveInterface()
      {
      string[] urlParts;
      string[] filePart;
      string[] domainParts;

      DocumentDomain = "";
      DocumentFile = "";
      DocumentQuery = "";
      if(Document.title == "NO VALID SESSION!")
        {
        mUniverse = mManager.Universes.Default;
        mInterface = tInterface.Error;
        return;
        }
      urlParts = mBrowser.LocationURL.Split('/');
      switch(urlParts[0])
        {
        case "http:":
          domainParts = urlParts[2].Split('.');
          DocumentDomain = domainParts[0];
          try
            {
            mUniverse = (Data.cUniverse)(mManager.Universes.GetByKey(DocumentDomain));
            }
          catch
            {
            mUniverse = mManager.Universes.Default;
            }
          filePart = urlParts[3].Split('?');
          DocumentFile = filePart[0];
          if(filePart.Length > 1)
            DocumentQuery = filePart[1];
          switch(DocumentFile)
            {
            case PAGE_NAV:
              mInterface = tInterface.Nav;
              return;
            case PAGE_SB_OVERVIEW:
              mInterface = tInterface.SbOverview;
              return;
            case PAGE_SB_BUILD_SHIPS:
              mInterface = tInterface.SbBuildShips;
              return;
            case PAGE_SB_BUILD_EQUIPMENT:
              mInterface = tInterface.SbBuildEquipment;
              return;
            }
          mInterface = tInterface.Error;
          break;
        default:
          mUniverse = mManager.Universes.Default;
          mInterface = tInterface.Error;
          return;
        }
      }

    /// <summary>
    /// Joins the scheme, the host label, the fixed site suffix and the page. The Universe overloads
    /// pass the universe key as the host label, which ResolveInterface later maps back through
    /// GetByKey.
    /// </summary>
    private string Url(string Domain, string Page)
      {
      var Url = new System.Text.StringBuilder(256);
      Url.Append("http://");
      Url.Append(Domain);
      Url.Append(".pardus.at/");
      Url.Append(Page);
      return Url.ToString();
      }

    private string Url(Data.cUniverse Universe, string Page)
      {
      return Url(Universe.Key, Page);
      }

    private string Url(string Domain, string Page, string Query)
      {
      var Url = new System.Text.StringBuilder(256);
      Url.Append("http://");
      Url.Append(Domain);
      Url.Append(".pardus.at/");
      Url.Append(Page);
      Url.Append('?');
      Url.Append(Query);
      return Url.ToString();
      }

    private string Url(Data.cUniverse Universe, string Page, string Query)
      {
      return Url(Universe.Key, Page, Query);
      }
    #endregion
    }
  }
