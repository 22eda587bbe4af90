/*
 * Builds the HTML detail page for one game item: a right-floated frame holding a general box
 * (image, name, subclass content, intelligence report) and, when a large image exists, a showcase
 * box. Render(cHtmlPage) lays out the shared part and calls two virtual hooks so subclasses can
 * add their own content. The protected helpers build 250-wide boxes for build fields, buildings,
 * construction, production, starbases, trading and upkeep, and many of them skip the box when it
 * would be empty. The calculator forms store raw values '|'-joined in hidden inputs next to the
 * visible numbers.
 */
using System;
using System.Text;
using System.Drawing;

using Brisavel.MX;
using Brisavel.Pardus;
using Brisavel.Pardus.Data;
using Brisavel.MX.Web;
using Brisavel.MX.Web.Html;

namespace Brisavel.Pardus.Web
{
	public class cWsItem : cWsPage
	{
		/// <summary>
		/// Shown item; its Manager and HelpKey go to the base constructor, and its HelpKey and Id
		/// derive SessionCookie.
		/// </summary>
		public readonly cPardusItem Item;
		/// <summary>
		/// Prefix of the general box header, e.g. Title "Planet" and name "Vega" give "Planet ::
		/// Vega".
		/// </summary>
		public readonly string      Title;
		
		/// <summary>
		/// Item.Manager is read in the base call, so a null Item throws before the body runs.
		/// </summary>
		public cWsItem(cPardusItem Item, string Title) : base(Item.Manager, Item.HelpKey)
		{
			this.Item  = Item;
			this.Title = Title;
		}
		
		/// <summary>
		/// Hook run while the general box is filled, after the image-and-name headline and before
		/// the "Intelligence Report" heading; the default adds nothing.
		/// </summary>
		protected virtual void Render(cHtmlBox Box)
		{
		}
		
		/// <summary>
		/// Hook run with the outer frame after the general and any showcase box are added, so
		/// whatever it adds appears after them; the default adds nothing.
		/// </summary>
		protected virtual void Render(cHtmlFrame Frame)
		{
		}
		
		/// <summary>
		/// Planets and starbases load the "calc" script and queue calls for the end of the page;
		/// starbases get an init call and their own production call instead of CalcProduction.
		/// </summary>
		protected override cHtmlObject Render(cHtmlPage Page)
		{
			if (Item is cPlanet)
			{
				Page.Scripts.Add("calc");
				Page.CodeEnd.Add("CalcUpkeep();");
				Page.CodeEnd.Add("CalcProduction();");
			}
			if (Item is cStarbase)
			{
				Page.Scripts.Add("calc");
				Page.CodeEnd.Add("InitProductionSb();");
				Page.CodeEnd.Add("CalcUpkeep();");
				Page.CodeEnd.Add("CalcProductionSb();");
			}
			// The returned frame floats right and every box below goes into it.
			cHtmlFrame GFF = new cHtmlFrame();
			GFF.Float = tWebFloat.Right;
			cHtmlBox GFFB = new cHtmlBox("eGeneral");
			GFFB.HeaderEnabled    = true;
			GFFB.HeaderText       = Title + " :: " + Item.Name;
			GFFB.SessionCookie    = SessionCookie;
			GFFB.Width            = new cWebUnit(750);
			GFF.Add(GFFB);
			cHtmlText    GFFBT1 = new cHtmlText();
			GFFBT1.FontHeadline = tWebFontHeadline.H2;
			GFFB.Add(GFFBT1);
			cHtmlImage GFFBTP = new cHtmlImage();
			GFFBTP.AlignV   = tWebAlignV.Top;
			GFFBTP.Url      = Item.Image;
			// Fields get a fixed 64x64 image; other items keep the image's own size.
			if (Item is cField)
			{
				GFFBTP.Height = new cWebUnit(64);
				GFFBTP.Width  = new cWebUnit(64);
			}
			GFFBT1.Add(GFFBTP);
			cHtmlText GFFBT2 = new cHtmlText();
			GFFBT2.Text     = Item.Name;
			GFFBT1.Add(GFFBT2);
			// Subclass content lands between the name headline and the intelligence report because
			// of this call's position.
			Render(GFFB);
			GFFBT2 = new cHtmlText();
			GFFBT2.FontHeadline = tWebFontHeadline.H4;
			GFFBT2.Text         = "\nIntelligence Report";
			GFFB.Add(GFFBT2);
			GFFBT2 = new cHtmlText();
			GFFBT2.FontColor    = Color.LightYellow;
			// An empty help comment shows an italic placeholder; otherwise the comment is shown
			// with Xtf enabled.
			if (Item.HelpComment == "")
			{
				GFFBT2.FontItalic = true;
				GFFBT2.Text       = "No additional information available right now.";
			}
			else
			{
				GFFBT2.Text       = Item.HelpComment;
				GFFBT2.Xtf        = true;
			}
			GFFB.Add(GFFBT2);
			// GFFB and GFFBTP are reused for the showcase, so from here they point at the new box
			// and image; this box does not enable its header as the general box does.
			if (Item.HasImageBigUrl)
			{
				GFFB = new cHtmlBox("eShowcase");
				GFFB.HeaderText    = "Showcase";
				GFFB.SessionCookie = SessionCookie;
				GFF.Add(GFFB);
				GFFBTP = new cHtmlImage();
				GFFBTP.AlignV      = tWebAlignV.Top;
				GFFBTP.Url         = Item.ImageBig;
				if (Item is cField)
				{
					GFFBTP.Height = new cWebUnit(64);
					GFFBTP.Width  = new cWebUnit(64);
				}
				GFFB.Add(GFFBTP);
			}
			Render(GFF);
			return GFF;
		}
		
		/// <summary>
		/// Lists the fields in Fields.Fields for which the Fields indexer is true; nothing is added
		/// when the field list is empty.
		/// </summary>
		protected void RenderBuildFields(cHtmlObject Parent, cBuildFields Fields, bool Float)
		{
			cField[] Structures = Fields.Fields;
			if (Structures.Length == 0) return;
			cHtmlBox Box = new cHtmlBox("eBuildFields");
			Box.HeaderText    = "Can be build on";
			Box.SessionCookie = SessionCookie;
			Box.Width         = new cWebUnit(250);
			if (Float) Box.Float = tWebFloat.Right;
			Parent.Add(Box);
			// c counts rendered entries, so line breaks go only between them, e.g. allowed fields
			// at i=0 and i=2 give entry, newline, entry.
			for (int i = 0, c = 0; i < Structures.Length; i++)
			if (Fields[Structures[i]])
			{
				if (c++ > 0) Box.AddNewLine();
				RenderItem(Box, Structures[i], 24, 24);
			}
		}
		
		/// <summary>
		/// The box is attached only when the RenderBuildings overload reports more than zero
		/// entries.
		/// </summary>
		protected void RenderBuildings(cHtmlObject Parent, cField Field, bool Float)
		{
			cHtmlBox Box = new cHtmlBox("eBuildings");
			Box.HeaderText    = "Buildings";
			Box.SessionCookie = SessionCookie;
			Box.Width         = new cWebUnit(250);
			if (Float) Box.Float = tWebFloat.Right;
			if (RenderBuildings(Box, Field) > 0) Parent.Add(Box);
		}
		
		/// <summary>
		/// A zero tick count renders nothing; otherwise the overload is called with false, unlike
		/// the total variant.
		/// </summary>
		protected void RenderConstruction(cHtmlObject Parent, cConstruction Construction, bool Float)
		{
			if (Construction.Ticks == 0) return;
			cHtmlBox Box = new cHtmlBox("eConstruction");
			Box.HeaderText    = "Construction";
			Box.SessionCookie = SessionCookie;
			Box.Width         = new cWebUnit(250);
			if (Float) Box.Float = tWebFloat.Right;
			Parent.Add(Box);
			RenderConstruction(Box, false, Construction);
		}

		/// <summary>
		/// Same as RenderConstruction, but under the "Construction (Total)" header and with true
		/// passed to the overload.
		/// </summary>
		protected void RenderConstructionTotal(cHtmlObject Parent, cConstruction Construction, bool Float)
		{
			if (Construction.Ticks == 0) return;
			cHtmlBox Box = new cHtmlBox("eConstructionTotal");
			Box.HeaderText    = "Construction (Total)";
			Box.SessionCookie = SessionCookie;
			Box.Width         = new cWebUnit(250);
			if (Float) Box.Float = tWebFloat.Right;
			Parent.Add(Box);
			RenderConstruction(Box, true, Construction);
		}
		
		/// <summary>
		/// Planets and starbases get a note that the figures assume 100,000 workers.
		/// </summary>
		protected void RenderProduction(cHtmlObject Parent, cProduction Production, bool Float)
		{
			if (Production.Resources.Length == 0) return;
			cHtmlBox Box = new cHtmlBox("eProduction");
			Box.HeaderText    = "Production";
			Box.SessionCookie = SessionCookie;
			Box.Width         = new cWebUnit(250);
			if (Float) Box.Float = tWebFloat.Right;
			Parent.Add(Box);
			RenderProduction(Box, Production);
			if (Item is cPlanet || Item is cStarbase) Box.AddText("\n\nValid for 100,000 workers.");
		}
		
		/// <summary>
		/// The box is attached only when the single-resource overload reports more than zero
		/// entries.
		/// </summary>
		protected void RenderProduction(cHtmlObject Parent, cResource Resource, bool Float)
		{
			cHtmlBox Box = new cHtmlBox("eProduction");
			Box.HeaderText    = "Production";
			Box.SessionCookie = SessionCookie;
			Box.Width         = new cWebUnit(250);
			if (Float) Box.Float = tWebFloat.Right;
			if (RenderProduction(Box, Resource) > 0) Parent.Add(Box);
		}
		
		/// <summary>
		/// Builds the production calculator: a worker count input (default "100,000"), editable
		/// upkeep inputs and result texts, each paired with a hidden '|'-joined raw value list.
		/// </summary>
		protected void RenderProductionCalc(cHtmlFrame Frame, cUpkeep Upkeep, cProduction Production)
		{
			cHtmlBox Box = new cHtmlBox("eProductionCalc");
			Box.Float = tWebFloat.Right;
			Box.HeaderText    = "Production Calculator";
			Box.SessionCookie = SessionCookie;
			Box.Width         = new cWebUnit(250);
			Frame.Add(Box);
			
			cHtmlForm Form = new cHtmlForm();
			Box.Add(Form);
			cHtmlText GFFBT2 = new cHtmlText();
			GFFBT2.FontHeadline = tWebFontHeadline.H4;
			GFFBT2.Text       = "Variables:";
			Form.Add(GFFBT2);
			
			cHtmlInput DPW = new cHtmlInput("dProductionWorker");
			DPW.Type  = tWebInputType.Number;
			DPW.Value = "100,000";
			DPW.Width = new cWebUnit(75);
			Form.Add(DPW);
			Form.AddText(" Workers\n\n");
			
			cHtmlInput DU = new cHtmlInput("dProductionU");
			DU.Type  = tWebInputType.Hidden;
			Form.Add(DU);
			
			cResource[] Resources = Upkeep.Resources;
			for (int i = 0; i < Resources.Length; i++)
			{
				// Hidden dProductionU gets raw upkeep values, e.g. 5 and 3 give "5|3", while the
				// visible inputs dProductionU0, dProductionU1 show the ConvertToPrice form.
				if (i > 0) DU.Value += '|';
				DU.Value += Upkeep[Resources[i]];
				
				cHtmlInput DUC = new cHtmlInput("dProductionU" + i);
				DUC.Type  = tWebInputType.Number;
				DUC.Value = cManager.ConvertToPrice(Upkeep[Resources[i]]);
				DUC.Width = new cWebUnit(40);
				Form.Add(DUC);
				
				RenderItem(Form, Resources[i]);
				Form.AddNewLine();
			}
			
			// Starbases also get a flat '|'-joined list in dProductionFields with five values per
			// allowed field: name, resource name, resource image URL, resource help key, and '0'
			// for the "energy" resource or '2' otherwise.
			if (Item is cStarbase)
			{
				Form.AddNewLine();
				
				cHtmlInput DF = new cHtmlInput("dProductionFields");
				DF.Type  = tWebInputType.Hidden;
				Form.Add(DF);
				cBuildFields Fields = ((cStarbase)Item).BuildFields;
				cField[]     F      = Fields.Fields;
				cField       FI;
				int          C      = 0;
				StringBuilder SB    = new StringBuilder(256);
				for (int i = 0; i < F.Length; i++)
				{
					FI = F[i];
					if (! Fields[FI]) continue;
					// Groups are separated by '|' as well, so the list is read in steps of five
					// values, not as delimited records.
					if (C++ > 0) SB.Append('|');
					SB.Append(FI.Name);
					SB.Append('|');
					SB.Append(FI.Resource.Name);
					SB.Append('|');
					SB.Append(FI.Resource.ImageUrl);
					SB.Append('|');
					SB.Append(FI.Resource.HelpKey);
					SB.Append('|');
					SB.Append(FI.Resource.Key == "energy" ? '0' : '2');
				}
				DF.Value = SB.ToString();
				
				cHtmlText FieldT = new cHtmlText();
				FieldT.Text = "Located on field:\n";
				Form.Add(FieldT);
				
				// The select is added with no options, and changing it calls CalcProductionSb().
				cHtmlSelect DSBFieldS = new cHtmlSelect("dProductionField");
				DSBFieldS.OnChange = "CalcProductionSb()";
				DSBFieldS.Width     = new cWebUnit(125);
				Form.Add(DSBFieldS);
				
				Form.AddNewLine();
			}
			
			Form.AddNewLine();
			
			cHtmlButton CB = new cHtmlButton();
			// The button calls the starbase calculation or the plain one, matching the calls
			// queued in Render.
			CB.OnClickSingle = Item is cStarbase ? "CalcProductionSb()" : "CalcProduction()";
			CB.Text          = "Calculate";
			Form.Add(CB);
			
			GFFBT2 = new cHtmlText();
			GFFBT2.FontHeadline = tWebFontHeadline.H4;
			GFFBT2.Text       = "\nResulting production:";
			Form.Add(GFFBT2);
			
			// DU now refers to a new hidden input, dProduction, holding raw production values;
			// dProduction0..n show them as bold lime text in ConvertToPrice form.
			DU = new cHtmlInput("dProduction");
			DU.Type  = tWebInputType.Hidden;
			Form.Add(DU);
			
			Resources = Production.Resources;
			for (int i = 0; i < Resources.Length; i++)
			{
				if (i > 0) DU.Value += '|';
				DU.Value += Production[Resources[i]];
				
				cHtmlText DUC = new cHtmlText("dProduction" + i);
				DUC.FontBold      = true;
				DUC.FontColor     = Color.Lime;
				DUC.Text          = cManager.ConvertToPrice(Production[Resources[i]]);
				Form.Add(DUC);
				
				RenderItem(Form, Resources[i]);
				Form.AddNewLine();
			}
			
			// Starbases get a hidden frame with placeholders: text 0 (dProductionBonus0), an image
			// at "#" (dProductionBonus1) and a newline link to "#" (dProductionBonus2).
			if (Item is cStarbase)
			{
				cHtmlFrame Bonus = new cHtmlFrame("dProductionBonus");
				Bonus.Visible = false;
				Form.Add(Bonus);
				
				cHtmlText  UGFFBT2 = new cHtmlText("dProductionBonus0");
				UGFFBT2.FontBold      = true;
				UGFFBT2.FontColor     = Color.Lime;
				UGFFBT2.Text          = 0;
				Bonus.Add(UGFFBT2);
				
				cHtmlImage UGFFBTP = new cHtmlImage("dProductionBonus1");
				UGFFBTP.AlignV    = tWebAlignV.Top;
				UGFFBTP.Url       = "#";
				Bonus.Add(UGFFBTP);
				
				UGFFBT2 = new cHtmlText("dProductionBonus2");
				UGFFBT2.LinkUrl   = "#";
				UGFFBT2.Text      = '\n';
				Bonus.Add(UGFFBT2);
			}
		}
		
		/// <summary>
		/// The box is attached only when the RenderStarbases overload reports more than zero
		/// entries.
		/// </summary>
		protected void RenderStarbases(cHtmlObject Parent, cField Field, bool Float)
		{
			cHtmlBox Box = new cHtmlBox("eStarbases");
			Box.HeaderText    = "Starbases";
			Box.SessionCookie = SessionCookie;
			Box.Width         = new cWebUnit(250);
			if (Float) Box.Float = tWebFloat.Right;
			if (RenderStarbases(Box, Field) > 0) Parent.Add(Box);
		}

		/// <summary>
		/// TradeOutpost overrides BlackMarket, which overrides the regular id and title, e.g.
		/// BlackMarket and TradeOutpost both true give "eTrading" and "Trading".
		/// </summary>
		protected void RenderTrading(cHtmlObject Parent, bool Regular, bool BlackMarket, bool TradeOutpost, bool Float)
		{
			string   Title  = "Trading Regular";
			string   Eid    = "eTradingR";
			if (BlackMarket)
			{
				Eid   = "eTradingBM";
				Title = "Trading Black Market";
			}
			if (TradeOutpost)
			{
				Eid   = "eTrading";
				Title = "Trading";
			}
			cHtmlBox Box = new cHtmlBox(Eid);
			Box.HeaderText    = Title;
			Box.SessionCookie = SessionCookie;
			Box.Width         = new cWebUnit(250);
			if (Float) Box.Float = tWebFloat.Right;
			int      c   = 0;
			ushort[] ids = Manager.Resources.IdsSorted;
			// Resources are taken in IdsSorted order, Default ones are skipped, and a resource is
			// listed if it is available in any requested market; the local Item hides the field of
			// the same name.
			for (int i = 0; i < ids.Length; i++)
			{
				cResource Item = Manager.Resources[ids[i]];
				if (Item.Default) continue;
				if ((Item.AvailRegular && Regular) || (Item.AvailBlackMarket && BlackMarket) || (Item.AvailTradeOutpost && TradeOutpost))
				{
					if (c++ > 0) Box.AddNewLine();
					RenderItem(Box, Item);
				}
			}
			if (c > 0) Parent.Add(Box);
		}
		
		/// <summary>
		/// Returns without a box when there are no upkeep resources; planets and starbases get the
		/// 100,000-workers note.
		/// </summary>
		protected void RenderUpkeep(cHtmlObject Parent, cUpkeep Upkeep, bool Float)
		{
			if (Upkeep.Resources.Length == 0) return;
			cHtmlBox Box = new cHtmlBox("eUpkeep");
			Box.HeaderText    = "Upkeep";
			Box.SessionCookie = SessionCookie;
			Box.Width         = new cWebUnit(250);
			if (Float) Box.Float = tWebFloat.Right;
			Parent.Add(Box);
			RenderUpkeep(Box, Upkeep);
			if (Item is cPlanet || Item is cStarbase) Box.AddText("\n\nValid for 100,000 workers.");
		}
		
		/// <summary>
		/// The box is attached only when the single-resource overload reports more than zero
		/// entries.
		/// </summary>
		protected void RenderUpkeep(cHtmlObject Parent, cResource Resource, bool Float)
		{
			cHtmlBox Box = new cHtmlBox("eUpkeep");
			Box.HeaderText    = "Upkeep";
			Box.SessionCookie = SessionCookie;
			Box.Width         = new cWebUnit(250);
			if (Float) Box.Float = tWebFloat.Right;
			if (RenderUpkeep(Box, Resource) > 0) Parent.Add(Box);
		}
		
		/// <summary>
		/// Upkeep calculator: the worker count input and a button calling CalcUpkeep(), with raw
		/// values '|'-joined in hidden dUpkeep and shown in red as dUpkeep0..n.
		/// </summary>
		protected void RenderUpkeepCalc(cHtmlFrame Frame, cUpkeep Upkeep)
		{
			cHtmlBox Box = new cHtmlBox("eUpkeepCalc");
			Box.Float = tWebFloat.Right;
			Box.HeaderText    = "Upkeep Calculator";
			Box.SessionCookie = SessionCookie;
			Box.Width         = new cWebUnit(250);
			Frame.Add(Box);
			
			cHtmlForm Form = new cHtmlForm();
			Box.Add(Form);
			cHtmlText GFFBT2 = new cHtmlText();
			GFFBT2.FontHeadline = tWebFontHeadline.H4;
			GFFBT2.Text       = "Variables:";
			Form.Add(GFFBT2);
			
			cHtmlInput DPW = new cHtmlInput("dUpkeepWorker");
			DPW.Type  = tWebInputType.Number;
			DPW.Value = "100,000";
			DPW.Width = new cWebUnit(75);
			Form.Add(DPW);
			Form.AddText(" Workers\n\n");
			
			cHtmlButton CB = new cHtmlButton();
			CB.OnClickSingle = "CalcUpkeep()";
			CB.Text          = "Calculate";
			Form.Add(CB);
			
			GFFBT2 = new cHtmlText();
			GFFBT2.FontHeadline = tWebFontHeadline.H4;
			GFFBT2.Text       = "\nRequired upkeep:";
			Form.Add(GFFBT2);
			
			cResource[] Resources = Upkeep.Resources;
			
			cHtmlInput DU = new cHtmlInput("dUpkeep");
			DU.Type  = tWebInputType.Hidden;
			Form.Add(DU);
			
			for (int i = 0; i < Resources.Length; i++)
			{
				if (i > 0) DU.Value += '|';
				DU.Value += Upkeep[Resources[i]];
				
				cHtmlText DUC = new cHtmlText("dUpkeep" + i);
				DUC.FontBold      = true;
				DUC.FontColor     = Color.Red;
				// The visible text shows the raw upkeep value, unlike the production calculator,
				// which formats through ConvertToPrice.
				DUC.Text          = Upkeep[Resources[i]];
				Form.Add(DUC);
				
				RenderItem(Form, Resources[i]);
				Form.AddNewLine();
			}
		}
		
		/// <summary>
		/// Cuts as many trailing characters from HelpKey as Id has digits, e.g. HelpKey "planet42"
		/// with Id 42 gives "planet"; Substring throws if HelpKey is shorter than Id's text.
		/// </summary>
		protected string SessionCookie { get { return Item.HelpKey.Substring(0, Item.HelpKey.Length - Item.Id.ToString().Length); } }
	}
}
