/*
 * A model holding one objective's ID and two goal strings, which HomeController.Index fills
 * through the property setters.
 */
using System.ComponentModel.DataAnnotations;

namespace Grid_table.Models
{
    public class Objective
    {
        private object row;

        public Objective()
        {
        }

        public Objective(object row)
        {
            this.row = row;
        }
        public int ID { get; set; }
        public string Goal1 { get; set; }
        public string Goal2 { get; set; }
    }
}
