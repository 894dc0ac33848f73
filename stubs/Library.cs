// Stand-in for the embedded libraries utopiatHost, utopiatControl, Produire.File and Produire.WinControl:
// the launcher calls none of their members, so they hold no types.
[assembly: System.Reflection.AssemblyVersion("1.0.0.0")]
