/*
 * Computes where to draw a source rectangle inside a target rectangle at one uniform scale,
 * centred on the target. FILL scales until the target is fully covered, so one side may overflow
 * with a negative offset; FIT scales until the whole source fits, leaving empty bands on one side.
 * Coordinates and sizes are truncated to integers.
 */
using System.Drawing;

namespace MelmeVik
{
   public class Scaling
   {
      public enum ScaleAspect
      {
         FILL,
         FIT
      }

      public static Rectangle GetScaleRect( Rectangle original , Rectangle target , ScaleAspect aspect = ScaleAspect.FILL )
      {
         float width;
         float scale;
         float height;
         
         switch( aspect )
         {
            case ScaleAspect.FILL:

               // Example: original 400x200, target 100x100: 4 > 2, so height becomes 100, scale
               // 0.5, width 200 and x = -50, giving (-50, 0, 200, 100).
               if( original.Width / (float) target.Width > original.Height / (float) target.Height )
               {
                  height = target.Height;
                  scale = target.Height / (float) original.Height;
                  width = original.Width * scale;
                  
                  float x = target.X + ( target.Width - width ) / 2;
                  float y = target.Y + ( target.Height - height ) / 2;

                  return new Rectangle( (int) x , (int) y , (int) width , (int) height );
               }
               else
               {
                  width = target.Width;
                  scale = target.Width / (float) original.Width;
                  height = original.Height * scale;

                  float x = target.X + ( target.Width - width ) / 2;
                  float y = target.Y + ( target.Height - height ) / 2;

                  return new Rectangle( (int) x , (int) y , (int) width , (int) height );

               }


            case ScaleAspect.FIT:


               // Same input under FIT: width 100, scale 0.25, height 50 and y = 25, giving (0, 25,
               // 100, 50).
               if( original.Width / (float) target.Width > original.Height / (float) target.Height )
               {
                  //先计算宽
                  width = target.Width;
                  scale = target.Width / (float) original.Width;
                  height = original.Height * scale;

                  float x = target.X + ( target.Width - width ) / 2;
                  float y = target.Y + ( target.Height - height ) / 2;

                  return new Rectangle( (int) x , (int) y , (int) width , (int) height );
               }
               else
               {
                  //先计算高
                  height = target.Height;
                  scale = target.Height / (float) original.Height;
                  width = original.Width * scale;

                  float x = target.X + ( target.Width - width ) / 2;
                  float y = target.Y + ( target.Height - height ) / 2;

                  return new Rectangle( (int) x , (int) y , (int) width , (int) height );
               }


            // Reached only for values other than the enum's two named members, and returns an
            // empty rectangle.
            default:

               return new Rectangle( 0 , 0 , 0, 0 );
         }
      }
   }

 
}
