/*
 * Holds a city and state pair, plus an optional zip, as bindable properties.
 */
namespace RenmeTix.WorkBench.Model
{
    public class CityState
    {
        private string zip;
        private string city;
        private string state;

        //为了可以绑定在dropdownbox上
        public string Zip { get { return zip; } set { zip = value; } }
        public string City { get { return city; } set { city = value; } }
        public string State { get { return state; } set { state = value; } }

        /// <summary>
        /// Only city and state are set here; Zip stays null until assigned.
        /// </summary>
        public CityState(string city, string state)
        {
            this.city = city;
            this.state = state;
        }
    }
}
