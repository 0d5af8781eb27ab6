/*
 * Tallies a part's cut and fuse operations by kind and turns them into a total and a readable
 * summary. The counts start at zero, callers fill them in through the public fields, and they are
 * read back through Total and ToString.
 */
using System.Collections.Generic;

namespace Core.FenneVan
{
      public class CutCountCLI
      {
            public ushort Fittings;
            public ushort Planes;
            public ushort BoltGroups;
            public ushort Polygons;
            public ushort PartFuses;
            public ushort PartCuts;

            public CutCountCLI()
            {
                  Fittings     = 0;
                  Planes       = 0;
                  BoltGroups   = 0;
                  Polygons     = 0;
                  PartFuses    = 0;
                  PartCuts     = 0;
            }

            public ushort Total()
            {
                  // The six counts are summed as int and cast back to ushort, so a sum above 65535
                  // wraps around; for example, 65535 plus 1 gives 0.
                  return (ushort)(PartCuts + PartFuses + Polygons + BoltGroups + Planes + Fittings);
            }

            /// <summary>
            /// Adds one entry for each non-zero count in the fixed order fittings, planes, bolt
            /// groups, polygons, fuses, cuts, with an "s" unless the count is exactly 1. The
            /// entries are joined with commas, and all-zero counts give an empty string. For
            /// example, 1 fitting and 3 part cuts give "1 Fitting, 3 Part Cuts".
            /// </summary>
            public override string ToString()
            {
                  List<string> list = new List<string>();
                  string result = string.Empty;

                  ushort f = Fittings;
                  if(f > 0)
                  {
                        string s = f == 1 ? "" : "s";
                        list.Add($"{f} Fitting{s}");
                  }

                  ushort p = Planes;
                  if (p > 0)
                  {
                        string s = p == 1 ? "" : "s";
                        list.Add($"{p} Cut Plane{s}");
                  }

                  ushort b = BoltGroups;
                  if (b > 0)
                  {
                        string s = b == 1 ? "" : "s";
                        list.Add($"{b} Bolt Group{s}");
                  }

                  ushort poly = Polygons;
                  if(poly > 0)
                  {
                        string s = poly == 1 ? "" : "s";
                        list.Add($"{poly} Polygon Cut{s}");
                  }

                  ushort fuse = PartFuses;
                  if (fuse > 0)
                  {
                        string s = fuse == 1 ? "" : "s";
                        list.Add($"{fuse} Part Fuse{s}");
                  }

                  ushort cuts = PartCuts;
                  if (cuts > 0)
                  {
                        string s = cuts == 1 ? "" : "s";
                        list.Add($"{cuts} Part Cut{s}");
                  }



                  result = string.Empty;

                  // The first entry is taken as it is, and each middle entry and then the last one
                  // are prefixed with ", ", so the result is the same as a plain comma join.
                  if (list.Count > 0)
                  {
                        result = list[0];
                        if (list.Count > 1)
                        {
                              if (list.Count > 2)
                              {
                                    for (int i = 1; i < list.Count - 1; i++)
                                    {
                                          result += $", {list[i]}";
                                    }
                              }

                              result += $", {list[list.Count - 1]}";
                        }
                  }

                  return result;
            }

            string _plural(short count)
            {
                  return count == 1 ? "" : "s";
            }
      }
}
