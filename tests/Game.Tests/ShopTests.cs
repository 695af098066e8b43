using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Game.Tests
{
    public class ShopTests
    {
        [Fact]
        public void Scratch()
        {
            EngineLoop.Reset();
            CItemController c = CItemController.GetInstance();
            Console.WriteLine("items " + c.GetAllItemsCount() + " initial " + c.GetInitialItems().Count);
            foreach (IItemDescription d in c.GetItems(EEquipmentType.WEAPON)) Console.WriteLine(d.Id + " " + d.GoldCost + " " + d.Bundle);
        }
    }
}
