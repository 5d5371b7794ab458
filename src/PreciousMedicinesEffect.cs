using System.ComponentModel;

/// <summary>
/// 丹药效果: a row whose members no client code reads.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class PreciousMedicinesEffect
{
}
