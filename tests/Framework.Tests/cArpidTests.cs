/*
 * Checks that a cArpid built from a Guid prints as four dash-separated groups of ten lowercase hex
 * digits and parses back to the same text. Validate must reject the text once its first digit is
 * changed.
 */
using System;
using Brisavel.MX.Security;
using Xunit;

public class cArpidTests
{
	[Fact]
	public void KeyIsParsedValidatedAndAged()
	{
		cArpid Key = new cArpid(new Guid("3f2504e0-4f89-11d3-9a0c-0305e82c3301"));
		string Text = Key.ToString();
		Assert.Matches("^[0-9a-f]{10}-[0-9a-f]{10}-[0-9a-f]{10}-[0-9a-f]{10}$", Text);
		Assert.Equal(Text, new cArpid(Text).ToString());
		Assert.True(new cArpid(Text).Validate());
		Assert.False(new cArpid((Text[0] == '0' ? "1" : "0") + Text.Substring(1)).Validate());

		cArpid Aged = Key.Age(3);
		Assert.True(Aged.Validate());
		Assert.NotEqual(Text, Aged.ToString());
		// The aged key validates against the original text only with the age it was given, 3.
		Assert.True(Aged.Validate(Text, 3));
		Assert.False(Aged.Validate(Text, 2));
	}
}
