/*
 * Generates static HTML help pages from the data held by a cManager and saves each one as a file
 * under the configured help folder. Save() builds each page in a fixed order: a title frame, a
 * right-floating menu frame of collapsible link boxes, and then whatever the virtual Render()
 * returns. Subclasses override Render() and use the protected Render* helpers to list items from
 * Manager's collections. Those list helpers share one convention: they walk sorted ids, skip
 * Default entries, put a line break before every item except the first, and return how many items
 * they wrote. CopyResources() is static and runs apart from any page instance, copying shared
 * resource files into the same output folder.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;
using Brisavel.Pardus.Data;
using Brisavel.Pardus;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web {
	public class cWsPage {
	
		/// <summary>
		/// Data source for every helper below; it is shared with callers and only read here.
		/// </summary>
		public readonly cManager	Manager;
		/// <summary>
		/// Base file name of the page; Save() appends ".html" to it.
		/// </summary>
		private readonly string		mName;
		public cWsPage(cManager Manager,string Name)
		{
			this.Manager= Manager; mName= Name;
		}
		/// <summary>
		/// Copies the SDK resource folder first and then the second resource folder, with overwrite
		/// on, so a file name present in both ends up with the second folder's copy.
		/// </summary>
		public static void	CopyResources()
		{
			string[]	vArray; int	i;
			// copy any files from template path
			vArray= Directory.GetFiles(cConfig.SdkWebResourcesPath);
			for(i= 0;i < vArray.Length;i ++) File.Copy(vArray[i],cConfig.SdkHelpPath+'/'+Path.GetFileName(vArray[i]),true);
			// copy any files from template path
			vArray= Directory.GetFiles(cConfig.HelpizerWebResourcesPath);
			for(i= 0;i < vArray.Length;i ++) File.Copy(vArray[i],cConfig.SdkHelpPath+'/'+Path.GetFileName(vArray[i]),true);
		}
		/// <summary>
		/// Content is added after the title and menu frames, so it comes last in document order.
		/// The page object is passed to Render so that an override can also adjust the page, for
		/// example its scripts. The script call is added to CodeEnd so it runs after all content
		/// has been emitted.
		/// </summary>
		public virtual void	Save()
		{
			cHtmlPage	vPage= new cHtmlPage();
			vPage.Author= "Jonas P. Brenner";
			vPage.Title= "Brisavel Pardus Encyclopedia";
			vPage.Scripts.Add("common");
			vPage.Add(CreateTitleFrame());
			vPage.Add(CreateMenuFrame());
			vPage.Add(Render(vPage));
			vPage.CodeEnd.Add("ptTranslateImages();");
			vPage.Save(cConfig.SdkHelpPath+'/'+mName+".html");
		}
		/// <summary>
		/// Builds the navigation column from several boxes, each filled with entries through the
		/// four-argument CreateMenu. In a Url, a leading '@' means the link opens in a new window,
		/// and "#" means the contact entry.
		/// </summary>
		private cHtmlFrame	CreateMenuFrame()
		{
			cHtmlFrame	vFrame= new cHtmlFrame();	vFrame.Float= tWebFloat.Right;
			cHtmlBox	vBox;
			
			// general
			vBox= CreateMenu("nG","General");
			CreateMenu(vBox,"seek.png","Content Search","index.html");
			CreateMenu(vBox,"find.png","Monster Skill Finder","monsterskillfinder.html");
			CreateMenu(vBox,"conf.png","Configuration","config.html");
			CreateMenu(vBox,"mail.png","Contact","#");
			vFrame.Add(vBox);
			// fixed box ids - necessary(!) for session cookies
			vBox= CreateMenu("nS","Stellar");
			CreateMenu(vBox,"fold.png","Buildings","buildings.html");
			CreateMenu(vBox,"fold.png","Commodities","resources.html");
			CreateMenu(vBox,"fold.png","Fields","fields.html");
			CreateMenu(vBox,"fold.png","Monsters","monsters.html");
			CreateMenu(vBox,"fold.png","Planets","planets.html");
			CreateMenu(vBox,"fold.png","Starbases","starbases.html");
			CreateMenu(vBox,"fold.png","Wormholes","wormholes.html");
			CreateMenu(vBox,"fold.png","Wrecks","wrecks.html");
			vFrame.Add(vBox);
			vBox= CreateMenu("nE","Ships & Equipment");
			CreateMenu(vBox,"fold.png","Ships","ships.html");
			CreateMenu(vBox,"fold.png","Armors","armors.html");
			CreateMenu(vBox,"fold.png","Drives","drives.html");
			CreateMenu(vBox,"fold.png","Lasers","lasers.html");
			CreateMenu(vBox,"fold.png","Missiles","missiles.html");
			CreateMenu(vBox,"fold.png","Shields","shields.html");
			CreateMenu(vBox,"fold.png","Specials","specials.html");
			vFrame.Add(vBox);
			vBox= CreateMenu("nP","Political");
			CreateMenu(vBox,"fold.png","Clusters","clusters.html");
			CreateMenu(vBox,"fold.png","Factions","factions.html");
			CreateMenu(vBox,"fold.png","Races","races.html");
			CreateMenu(vBox,"fold.png","Ranks","ranks.html");
			CreateMenu(vBox,"fold.png","Universes","universes.html");
			vFrame.Add(vBox);
			vBox= CreateMenu("nM","Maps");
			CreateMenu(vBox,"page.png","Official universe map","map.html");
			CreateMenu(vBox,"map.png","Blue Sun Corps","@http://mapper-one.example/pardusmap");
			CreateMenu(vBox,"map.png","Butterfat","@http://mapper-two.example/pardusmapper");
			vFrame.Add(vBox);
			vBox= CreateMenu("nC","Community");
			CreateMenu(vBox,"trns.png","Pardus Radio","@http://pardusradio.com");
			CreateMenu(vBox,"comc.png","Pilots Log Comic","@http://pilotslog.smackjeeves.com");
			CreateMenu(vBox,"mfun.png","Misc Funstuff","funstuff.html");
			vFrame.Add(vBox);
			vBox= CreateMenu("nD","Downloads");
			CreateMenu(vBox,"ipck.png","Imagepacks","imagepacks.html");
			CreateMenu(vBox,"spck.png","Skinpacks","skinpacks.html");
			CreateMenu(vBox,"mxpt.png","Brisavel PardusTools 2","pardustools.html");
			CreateMenu(vBox,"w32e.png","Combat Evalator","http://combat-eval.example/pardus/PardusCombatEval.exe");
			CreateMenu(vBox,"game.png","FED Battle Trainer","@http://fbt.pardus.at");
			CreateMenu(vBox,"w32e.png","Quillstar's Clock","http://clock.example/pardus/pardusclock");
			CreateMenu(vBox,"file.png","Talon Vex's Helper","http://static.pardus.at/downloads/helper.zip");
			vFrame.Add(vBox);
			vBox= CreateMenu("nL","Links");
			CreateMenu(vBox,"link.png","Vela's Links","@http://links-site.example/pardus/links.html");
			CreateMenu(vBox,"fold.png","Vela's Resources","@http://www.links-site.example/pardus");
			CreateMenu(vBox,"find.png","Marrow's Monsters","@http://spreadsheets.google.com/pub?key=YOUR_SPREADSHEET_KEY");
			CreateMenu(vBox,"wand.png","Fearsome Ship Calc","@http://www.pardusdv.com/pshipcalc.htm");
			CreateMenu(vBox,"calc.png","Orbweaver's Maxes Calc.","@http://maxes-calc.example/pardus/maxes");
			CreateMenu(vBox,"link.png","Pardus DataVault","@http://pardusdv.com");
			vFrame.Add(vBox);
			vBox= CreateMenu("nA","The Crazy Peacemakers");
			CreateMenu(vBox,"ally.png","Official Forum","@http://www.thecrazypeacemakers.com");
			CreateMenu(vBox,"cart.png","The Crazy Sanctuary","@http://sanctuary.example/tcs");
			CreateMenu(vBox,"cart.png","The Crazy Tankstelle","@http://tankstelle.example/pardus/tct");
			vFrame.Add(vBox);
			return vFrame;
		}
		/// <summary>
		/// Returns a JavaScript window.open call that opens a message form in a new 540x434 window.
		/// It is used as the click handler of the "#" menu entry.
		/// </summary>
		protected string	GetContactScript()
		{
			return "window.open('http://orion.pardus.at/sendmsg.php?to=Nova%20Rider&subj=HTTP80','_blank','width=540,height=434,left=0,top=0')";
		}

		// renderer
		protected virtual cHtmlObject	Render(cHtmlPage Page)
		{
			cHtmlBox	vBox= new cHtmlBox(); vBox.Float= tWebFloat.Right;
			vBox.HeaderEnabled= false;	vBox.HeaderText= "Some ancient error called 404 ...";
			cHtmlImage	vImage= new cHtmlImage(); vBox.Add(vImage);
			vImage.Url= "http://static.pardus.at/images/foregrounds/wreck_225.png";
			cHtmlText	vText= new cHtmlText(); vBox.Add(vText);
			vText.Text= "\nSorry, this page is not available right now !\n";
			return vBox;
		}
		/// <summary>
		/// Lists each non-default building whose BuildFields flag is set for Field, shown with a
		/// 24x24 icon. It returns the count, so a caller can detect an empty list (0).
		/// </summary>
		protected int	RenderBuildings(cHtmlObject Parent,cField Field)
		{
			cBuilding	vItem;
			ushort[]	vKeys; int	i; int	n= 0;
			// render buildings
			vKeys= Manager.Buildings.IdsSorted;			
			for(i= 0; i < vKeys.Length; i ++)
			{	// get and check item
				vItem= Manager.Buildings[vKeys[i]];	if(vItem.Default) continue;
				if(vItem.BuildFields[Field])
				{	// render delimiter
					if(n ++ > 0) Parent.AddNewLine();
					RenderItem(Parent,vItem,24,24);
				}
			}
			return n;
		}
		/// <summary>
		/// With Total set, the credits and every resource amount are multiplied by the tick count,
		/// and the cycle summary is left out. Without it, per-tick amounts are shown and then the
		/// cycle count, converted to days (8 ticks each) and hours (3 h per tick).
		/// </summary>
		protected void	RenderConstruction(cHtmlObject Parent,bool Total,cConstruction Construction)
		{
			cResource[]	vResources= Construction.Resources;
			int			vTicks= Construction.Ticks;
			// credits
			RenderPrice(Parent,Total ? (long)(Construction.Credits * (ulong)vTicks) : (long)Construction.Credits,Color.Pink);
			Parent.AddText(" Credits\n\n");
			for(int i= 0; i < vResources.Length; i ++)
			{
				Parent.AddText(cManager.ConvertToPrice(Total ? (long)Construction[vResources[i]] * vTicks : (long)Construction[vResources[i]]),Color.Red);
				Parent.AddText(' ');	RenderItem(Parent,vResources[i]);
				Parent.AddNewLine();
			}
			if(!Total)
			{
				Parent.AddText("\nRequired cycles: ");
				Parent.AddText(vTicks,Color.Magenta);
				Parent.AddText(" (");
				// Example: 19 ticks gives 19/8 = 2 days and 19%8 = 3 ticks, or 9 h, so the output
				// reads "(2 days, 9 h)". 16 ticks gives "(2 days)", and 5 ticks gives "(15 h)".
				// With 0 ticks neither branch runs and the output is "()".
				if(vTicks >= 8)
				{	Parent.AddText(Construction.Ticks / 8,Color.White); Parent.AddText(" days");
					if(vTicks % 8 > 0) Parent.AddText(", ");
				}
				if(vTicks % 8 > 0)
				{	Parent.AddText(Construction.Ticks % 8 * 3,Color.White); Parent.AddText(" h");
				}
				Parent.AddText(")\n");
			}
		}
		/// <summary>
		/// Chains one running count through the equipment types 1, 2, 3, 5, 4, 6, 7. The line-break
		/// separator therefore carries on across types: only the very first item found has no break
		/// before it. The returned total covers every type.
		/// </summary>
		protected int	RenderEquipment(cHtmlObject Parent,cRank Rank)
		{
			int	c= RenderEquipment(Parent,Rank,"Ships",1,0);
			c= RenderEquipment(Parent,Rank,"Armors",2,c);
			c= RenderEquipment(Parent,Rank,"Drives",3,c);
			c= RenderEquipment(Parent,Rank,"Missiles",5,c);
			c= RenderEquipment(Parent,Rank,"Lasers",4,c);
			c= RenderEquipment(Parent,Rank,"Shields",6,c);
			c= RenderEquipment(Parent,Rank,"Specials",7,c);
			return c;
		}
		protected void	RenderItem(cHtmlObject Parent,cPardusItem Item)	{	RenderItem(Parent,Item,0,0);	}
		/// <summary>
		/// A Width or Height of 0 leaves that dimension unset. The image is added only when the
		/// item has an image URL. Default items get plain text, while all other items link to their
		/// HelpKey page.
		/// </summary>
		protected void	RenderItem(cHtmlObject Parent,cPardusItem Item,int Width,int Height)
		{
			StringBuilder	vTitle;
			if(Item.HasImageUrl)
			{	// image
				cHtmlImage	vImage= new cHtmlImage();
				vImage.AlignV= tWebAlignV.Middle;
				if(Height > 0) vImage.Height= new cWebUnit(Height);
				if(Width > 0) vImage.Width= new cWebUnit(Width);
				vImage.Url= Item.Image;
				Parent.Add(vImage);
			}
			// text
			Parent.AddText(' ');
			cHtmlText	vText= new cHtmlText();
			if(!Item.Default)
			{	vText.LinkIcon= false;
				vText.LinkUrl= Item.HelpKey+".html";
			}
			vText.Text= Item.Name;
			// Lasers and missiles get a hover title that lists their stats, with "???" in place of
			// any stat equal to zero.
			if(Item is cLaser)
			{	cLaser	vLaser= (cLaser)Item;
				vTitle= new StringBuilder(64);
				vTitle.Append("[Laser] Category: ");
				if(vLaser.Category == 0) vTitle.Append("???");
				else vTitle.Append(vLaser.CategoryName);
				vTitle.Append(", Damage: ");
				if(vLaser.Damage == 0) vTitle.Append("???");
				else vTitle.Append(vLaser.Damage);
				vTitle.Append(", Firerate: ");
				if(vLaser.Firerate == 0) vTitle.Append("???");
				else vTitle.Append(vLaser.Firerate);
				vText.Title= vTitle.ToString();
			}
			if(Item is cMissile)
			{	cMissile	vMissile= (cMissile)Item;
				vTitle= new StringBuilder(64);
				vTitle.Append("[Missile] Damage: ");
				if(vMissile.Damage == 0) vTitle.Append("???");
				else vTitle.Append(vMissile.Damage);
				vTitle.Append(", ART: ");
				if(vMissile.ART == 0) vTitle.Append("???");
				else vTitle.Append(vMissile.ART);
				vTitle.Append(", Intelligence: ");
				if(vMissile.Intelligence == 0) vTitle.Append("???");
				else vTitle.Append(vMissile.Intelligence);
				vText.Title= vTitle.ToString();
			}
			Parent.Add(vText);
		}
		protected void	RenderPrice(cHtmlObject Parent,long Value)	{	RenderPrice(Parent,Value,Color.LightYellow);	}
		/// <summary>
		/// Writes the formatted amount in FontColor, then a space and the credits icon. The
		/// one-argument overload uses light yellow for the amount.
		/// </summary>
		protected void	RenderPrice(cHtmlObject Parent,long Value,Color FontColor)
		{
			cHtmlText	vText= new cHtmlText();	Parent.Add(vText);
			vText.FontColor= FontColor;
			vText.Text= cManager.ConvertToPrice(Value);
			Parent.AddText(' ');
			cHtmlImage	vImage= new cHtmlImage();	Parent.Add(vImage);
			vImage.AlignV= tWebAlignV.Middle;
			vImage.Url= "pi:credits_16x16.png";
		}
		/// <summary>
		/// One line per resource: the amount in lime, then the resource with its icon. Lines are
		/// separated, not terminated, so nothing follows the last one.
		/// </summary>
		protected void	RenderProduction(cHtmlObject Parent,cProduction Production)
		{
			cResource[]	vResources= Production.Resources;
			for(int i= 0; i < vResources.Length; i ++)
			{	if(i > 0) Parent.AddNewLine();
				Parent.AddText(Production[vResources[i]],Color.Lime);
				Parent.AddText(' ');	RenderItem(Parent,vResources[i]);
			}
		}
		/// <summary>
		/// Lists every non-default building, then planet, then field that yields Resource, sharing
		/// one counter so separators run across all three groups. Buildings and planets match on a
		/// positive Production amount, while fields match when their single Resource equals the
		/// argument.
		/// </summary>
		protected int	RenderProduction(cHtmlObject Parent,cResource Resource)
		{
			cBuilding	vBuilding;
			cPlanet		vPlanet;
			cField		vField;
			ushort[]	vKeys; int	i; int	n= 0;
			// render buildings
			vKeys= Manager.Buildings.IdsSorted;			
			for(i= 0; i < vKeys.Length; i ++)
			{	vBuilding= Manager.Buildings[vKeys[i]];	if(vBuilding.Default) continue;
				if(vBuilding.Production[Resource] > 0)
				{	if(n ++ > 0) Parent.AddNewLine();
					RenderItem(Parent,vBuilding,24,24);
				}
			}
			// render planets
			vKeys= Manager.Planets.IdsSorted;			
			for(i= 0; i < vKeys.Length; i ++)
			{	vPlanet= Manager.Planets[vKeys[i]];	if(vPlanet.Default) continue;
				if(vPlanet.Production[Resource] > 0)
				{	if(n ++ > 0) Parent.AddNewLine();
					RenderItem(Parent,vPlanet,24,24);
				}
			}
			// render fields
			vKeys= Manager.Fields.IdsSorted;			
			for(i= 0; i < vKeys.Length; i ++)
			{	vField= Manager.Fields[vKeys[i]]; if(vField.Default) continue;
				if(vField.Resource == Resource)
				{	if(n ++ > 0) Parent.AddNewLine();
					RenderItem(Parent,vField,24,24);
				}
			}
			return n;
		}
		/// <summary>
		/// Like RenderBuildings, but starbases that are not PlayerOwned are skipped as well.
		/// </summary>
		protected int	RenderStarbases(cHtmlObject Parent,cField Field)
		{
			cStarbase	vStarbase;
			ushort[]	vKeys; int	i; int	n= 0;
			// render starbases
			vKeys= Manager.Starbases.IdsSorted;
			for(i= 0; i < vKeys.Length; i ++)
			{	// get and check item
				vStarbase= Manager.Starbases[vKeys[i]];	if(vStarbase.Default) continue;	if(!vStarbase.PlayerOwned) continue;
				if(vStarbase.BuildFields[Field])
				{	// render delimiter
					if(n ++ > 0) Parent.AddNewLine();
					RenderItem(Parent,vStarbase,24,24);
				}
			}
			return n;
		}
		/// <summary>
		/// Same layout as the per-resource RenderProduction, but amounts are shown in red.
		/// </summary>
		protected void	RenderUpkeep(cHtmlObject Parent,cUpkeep Upkeep)
		{
			cResource[]	vResources= Upkeep.Resources;
			for(int i= 0; i < vResources.Length; i ++)
			{	if(i > 0) Parent.AddNewLine();
				Parent.AddText(Upkeep[vResources[i]],Color.Red);
				Parent.AddText(' ');	RenderItem(Parent,vResources[i]);
			}
		}
		/// <summary>
		/// Lists every non-default building and then planet whose upkeep of Resource is positive,
		/// with one counter shared across both groups.
		/// </summary>
		protected int	RenderUpkeep(cHtmlObject Parent,cResource Resource)
		{
			cBuilding	vBuilding;
			cPlanet		vPlanet;
			ushort[]	vKeys; int	i; int	n= 0;
			// render buildings
			vKeys= Manager.Buildings.IdsSorted;			
			for(i= 0; i < vKeys.Length; i ++)
			{	vBuilding= Manager.Buildings[vKeys[i]];	if(vBuilding.Default) continue;
				if(vBuilding.Upkeep[Resource] > 0)
				{	if(n ++ > 0) Parent.AddNewLine();
					RenderItem(Parent,vBuilding,24,24);
				}
			}
			// render planets
			vKeys= Manager.Planets.IdsSorted;			
			for(i= 0; i < vKeys.Length; i ++)
			{	vPlanet= Manager.Planets[vKeys[i]];	if(vPlanet.Default) continue;
				if(vPlanet.Upkeep[Resource] > 0)
				{	if(n ++ > 0) Parent.AddNewLine();
					RenderItem(Parent,vPlanet,24,24);
				}
			}
			return n;
		}
		/// <summary>
		/// Creates a collapsible menu box. All boxes share the "menu" session cookie, so the box Id
		/// is what keeps their states apart. The expand/collapse hover title is set only when Id is
		/// not empty.
		/// </summary>
		private cHtmlBox	CreateMenu(string Id,string Text)
		{
			cHtmlBox	vBox= new cHtmlBox(Id);
			vBox.HeaderText= Text;
			vBox.SessionCookie= "menu";
			if(Id != "") vBox.HeaderTitle= "Click to expand/collapse.";
			return vBox;
		}
		/// <summary>
		/// Adds an icon, a space, the link text and a line break. Url must not be empty because its
		/// first character is read.
		/// </summary>
		private void	CreateMenu(cHtmlBox Box,string Icon,string Text,string Url)
		{
			cHtmlImage	vImage= new cHtmlImage();	Box.Add(vImage);
			vImage.AlignV= tWebAlignV.Middle;
			vImage.Url= Icon;
			Box.AddText(' ');
			cHtmlText	vText= new cHtmlText();
			vText.LinkIcon= false; vText.LinkUrl= Url;
			// The '@' marker opens the link in a new window and is removed from the stored URL.
			if(Url[0] == '@')
			{	vText.LinkTarget= "_blank"; vText.LinkUrl= Url.Substring(1);
			}
			// The "#" entry gets the contact popup script as its click handler. It is also
			// followed by a 16x16 image of the "orion" universe in parentheses, which means that
			// key must exist in Manager.Universes.
			if(Url == "#") vText.OnClickSingle= GetContactScript();
			vText.Text= Text;
			Box.Add(vText);
			if(Url == "#")
			{	Box.AddText(" (");
				vImage= new cHtmlImage();
				vImage.AlignV= tWebAlignV.Middle;
				vImage.Title= "Orion";
				vImage.Url= Manager.Universes.GetByKey("orion").Image;
				vImage.Width= new cWebUnit(16); vImage.Height= new cWebUnit(16);
				Box.Add(vImage);
				Box.AddText(")");
			}
			Box.AddNewLine();
		}
		/// <summary>
		/// Builds a full-width header box with its header hidden. Inside it is a level-1 headline
		/// text that holds the logo image followed by the title text.
		/// </summary>
		private cHtmlObject	CreateTitleFrame()
		{
			cHtmlBox	vBox= new cHtmlBox();
			vBox.HeaderText= "MXOS::LegacyUI_running/ Connected to client - stand by for processing visitors input.";
			vBox.HeaderEnabled= false;	vBox.Width= new cWebUnit(100,tWebUnitType.Percent);
			cHtmlText	vText= new cHtmlText();
			vText.FontHeadline= tWebFontHeadline.Header1;
			cHtmlImage	vImage= new cHtmlImage();
			vImage.AlignV= tWebAlignV.Middle;
			vImage.Url= "http://static.pardus.at/various/logo/pardus_logo64.png";
			vText.Add(vImage);
			cHtmlText	vText2= new cHtmlText();
			vText2.Text= "'Brisavel Pardus Encyclopedia' HTTP/80 info board !";
			vText.Add(vText2);
			vBox.Add(vText);
			return vBox;
		}
		/// <summary>
		/// Appends to Parent every non-default equipment of Type whose RequiredRank equals Rank.
		/// Count comes in from the previous call and goes back out increased, which drives the
		/// separator rule. Title is not used in the output.
		/// </summary>
		private int	RenderEquipment(cHtmlObject Parent,cRank Rank,string Title,byte Type,int Count)
		{
			cEquipment	vEquipment;
			ushort[]	vKeys= Manager.Equipments.GetSortedIds(Type);
			for(int i= 0; i < vKeys.Length; i ++)
			{	vEquipment= Manager.Equipments[Type,vKeys[i]]; if(vEquipment.Default) continue;
				if(vEquipment.RequiredRank == Rank)
				{	if(Count ++ > 0) Parent.AddNewLine();
					RenderItem(Parent,vEquipment);
				}
			}
			return Count;
		}
	} // cWsPage
} // Brisavel.Pardus.Web
