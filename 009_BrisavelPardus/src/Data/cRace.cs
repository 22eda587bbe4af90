/*
 * Describes a race by its gender code, stored under "gender" and shown by name through
 * GetGenderName. A static helper fills a combo box with the three genders and selects the current
 * one. Load adds "race" and the lower-case gender name as search keys, so search text must be
 * lower case to match.
 */
namespace Brisavel.Pardus.Data
{
	using System;
	using System.Windows.Forms;

    using Brisavel;
    using Brisavel.MX;
    using Brisavel.MX.Data;
    
    
    public class cRace : cPardusItem
    {
    /// <summary>
    /// Any Gender value other than 1 or 2 is shown as "(none)".
    /// </summary>
    public const byte GENDER_NONE = 0x0;
    public const byte GENDER_FEMALE = 0x1;
    public const byte GENDER_MALE = 0x2;
    	public byte Gender;

    public cRace(cManager Manager, ushort Id) : base(Manager, Id)
        {
        }
    
	/// <summary>
	/// Lists female, male and none in that order and selects the entry whose code equals Gender;
	/// redraw resumes in finally.
	/// </summary>
	public static void DisplayGenders(ComboBox Box, byte Gender)
		{
			Box.BeginUpdate();
			try
			{
				Box.Items.Clear();
				Box.Items.Add(new cNamedObject("Female",GENDER_FEMALE));
				Box.Items.Add(new cNamedObject("Male",GENDER_MALE));
				Box.Items.Add(new cNamedObject("(none)",GENDER_NONE));
				for (int Item=0; Item<Box.Items.Count; Item++)
				if ((byte)((cNamedObject)Box.Items[Item]).Object == Gender) Box.SelectedIndex=Item;
			}
			finally
			{
				Box.EndUpdate();
			}
		}

    public string GenderName
    {
        get
        {
            return GetGenderName();
        }
    }

    public override string HelpKey
    {
        get
        {
            string Result = "race" + Id.ToString();
            return Result;
        }
    }

    internal override void Load(cNode Node)
    {
        base.Load(Node);
        Gender = Node["gender"].ToByte();
        AddSearchKey("race");
        AddSearchKey(GetGenderName().ToLower());
    }

        internal override void Save(cNode Node)
		{
            base.Save(Node);
            Node.AddData("gender",Gender);
		}

        string GetGenderName()
		{
            switch (Gender)
            {
                case GENDER_FEMALE:

                    return "Female";
                case GENDER_MALE:

                    return "Male";
                default:

                    return "(none)";
            }
        }
    }
}
