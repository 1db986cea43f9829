using System;
using Fendania.Data;
using Fendania.Data.Contracts;

// Creates an entity, sets its Id through the IEntity<int> contract and prints it.
class Program
{
    static void Main(string[] args)
    {
        IEntity<int> entity = new Entity();
        entity.Id = args.Length > 0 ? int.Parse(args[0]) : 42;
        Console.WriteLine("Entity Id: " + entity.Id);
    }
}
