// Example: starts the game at the main menu and runs typed commands from standard input, one a line.
namespace Example
{
    static class Program
    {
        static void Main()
        {
            Runner.Start();
            string line;
            while ((line = System.Console.ReadLine()) != null && Runner.Do(line))
            {
            }
        }
    }
}
