/*
 * Lets design-time code serialization recreate a SeriesList by calling its constructor. The
 * converter reports that it can produce an InstanceDescriptor, and on request it pairs the
 * SeriesList constructor taking eleven parameters with the matching property values. Every other
 * conversion, in either direction, is handed to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.ComponentModel.Design.Serialization;

namespace Drarevex
{
	internal class SereisItemConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context ,Type sourceType)
		{
			return base.CanConvertFrom(context, sourceType);
		}


		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Returning true for InstanceDescriptor lets a designer serializer request
			// constructor-based output; any other destination type gets the base answer.
			if (destinationType == typeof(InstanceDescriptor))
			{
				return true;
			}
			return base.CanConvertTo (context, destinationType);
		}


		public override object ConvertFrom (ITypeDescriptorContext context,System.Globalization.CultureInfo culture,object value)
		{
			return base.ConvertFrom (context,culture,value);
		}


		public override object ConvertTo (ITypeDescriptorContext context,System.Globalization.CultureInfo culture,object value,Type destinationType)
		{

			try
			{
				if (destinationType == typeof(InstanceDescriptor))
				{
					SeriesList seriesList=(SeriesList)value;

					// The type array has to list the SeriesList constructor's parameters in their
					// declared order, and the argument array below must keep that same order,
					// because the InstanceDescriptor pairs them by position.
					System.Reflection.ConstructorInfo cinfo=typeof(SeriesList).GetConstructor(new Type [] {typeof(ChartType),
																								 typeof(StackType),
																								 typeof(CoordinateType),
																								 typeof(SeriesCollection),
																								 typeof(GraphArea),
																								 typeof(AxisFactors),
																								 typeof(Descriptions),
																								 typeof(Title),
																								 typeof(int),
																								 typeof(int),
																								 typeof(bool)});
					return new InstanceDescriptor(cinfo,new object []{seriesList.ChartType,
																		 seriesList.StackType,
																		 seriesList.CoorcinateType,
																	     seriesList.SeriesCollection,
																		 seriesList.GraphArea,
																		 seriesList.AxisFactor,
																		 seriesList.Description,
																		 seriesList.GraphTitle,
																		 seriesList.Margin,
																		 seriesList.Transparency,
																		 seriesList.IsShow3D});
				}
			}
			catch
			{
				
			}
				// Reached for any destination other than InstanceDescriptor, and also when the
				// cast or the descriptor setup above throws, since the empty catch swallows the
				// exception.
				return base.ConvertTo (context,culture,value,destinationType);
}

}
}
