using System;
using System.Collections.Generic;

namespace TalraVio.Controls.Screen.Draw
{
    /// <summary>
    /// Interface Drawing.
    /// </summary>
    interface IDrawing
    {
        void InitializeSize(int height, int width);

        /// <summary>
        /// Change the color of the Console
        /// </summary>
        /// <param name="newColors">New color for the Console.</param>
        void ChangeColor(List<TalraVio.Console.Coloration> newColors);

        /// <summary>
        /// Change the color of the Console
        /// </summary>
        /// <param name="baseColor">Multicam Base Color.</param>
        /// <param name="newColor">New Color for the specific color.</param>
        void ChangeColor(TalraVio.Console.MulticamColor baseColor, System.Drawing.Color newColor);
    }
}
