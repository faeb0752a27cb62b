/*
 * Plain data holder for a product's version, name and path.
 */
using System;

namespace VigilRegister.Models
{
    public class Product
    {
        public string Version { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
    }
}
