using System.Runtime.CompilerServices;

// The tests call the classes that the licence check guards, as the component itself uses them.
[assembly: InternalsVisibleTo("Evolution.Tests")]
