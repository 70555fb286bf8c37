/*
 * Lets a property grid show an Axis as an expandable object whose collapsed text is built from its
 * Min and Max values, while conversion from other types is left to the base converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using Fennoro.Components.Graphing;

namespace SlugTestAcq
{
/// <summary>
/// Deriving from ExpandableObjectConverter lets the Axis's own properties be edited as child rows
/// under the summary text.
/// </summary>
public class AxisConverter : ExpandableObjectConverter
{
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
  {
    // Only the base rules apply when reading, so this class does not parse the summary text back
    // into an Axis.
    return base.CanConvertFrom(context, sourceType);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
  {
    return base.ConvertFrom(context, culture, value);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
  {
    // String is accepted as a target for any value, and ConvertTo falls back to the base
    // conversion when the value is not an Axis.
    if (typeof (string) == destinationType)
      return true;
    return base.CanConvertTo(context, destinationType);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
  {
    // No culture is passed to string.Format, so Min and Max are formatted with the current
    // culture, not the culture argument.
    if (value is Axis && typeof (string) == destinationType)
      return string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26004), (value as Axis).Min, (value as Axis).Max);
    return base.ConvertTo(context, culture, value, destinationType);
  }

  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  public AxisConverter()
  {
    // Makes a parameterless static call each time a converter is created.
    HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.GHHBMPLDFEGEKKFLBPABLFNKHMCAAJCBHCMH();
  }
}
}
