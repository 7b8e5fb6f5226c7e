/*
 * Attribute storing a count and a unit-list string exactly as passed to its constructor.
 */
using System;
using System.Runtime.CompilerServices;

public partial class ReferencedUnitsAttribute : Attribute
{
  public string UnitList = null;
  public int count = 0;
  public ReferencedUnitsAttribute(int count, string UnitList)
  {
    this.count = count;
    this.UnitList = UnitList;
  }
}
