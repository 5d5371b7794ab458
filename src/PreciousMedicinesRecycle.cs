using System.ComponentModel;

/// <summary>
/// 丹药回炉: a row whose members no client code reads.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PreciousMedicinesRecycle
{
}
