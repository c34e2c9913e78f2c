/*
 * Taps each console line as an object path and prints the resulting view.
 */
using System;

Scene scene = new Scene();
Console.WriteLine(scene.View());
string line;
while ((line = Console.ReadLine()) != null)
{
    Console.WriteLine("-- tap " + line);
    scene.Tap(line);
    Console.WriteLine(scene.View());
}
