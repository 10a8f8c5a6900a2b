/*
 * Builds an on-demand sequence of MidiaTO records for the base RandomRepository, one per value of
 * i from 1 to QuantidadeDeArquivos. The count and the value source _generator come from the base
 * class. Each record gets a code taken from its position, a start date shifted forward from now by
 * a random number of months, an end date two months after that, and a numbered description. Its
 * file name, flags and file payload are the same on every record. Because ObtemTodos is an
 * iterator, nothing is built until a caller enumerates it. Each new enumeration draws fresh random
 * values and calls GetFileBase64 again.
 */
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using System.Collections.Generic;
using System;
using System.Linq;

namespace Simulador.MGV7.WCF.Repository
{
    /// <summary>
    /// Supplies MidiaTO instances with generated values through the ObtemTodos override. It keeps
    /// no state of its own beyond what the base class provides.
    /// </summary>
    internal class MidiaRandomRepository : RandomRepository<MidiaTO>
    {
        /// <summary>
        /// Returns one fixed text built by joining string literals with +, and it takes no input.
        /// Every call returns the same content. ObtemTodos calls it once per generated record and
        /// stores the result in FileBase64, so each record carries the full text. That makes memory
        /// use grow with QuantidadeDeArquivos when the enumerated results are kept.
        /// </summary>
        private string GetFileBase64()
        {
            return "/9j/4AAQSkZJRgABAQAAAQABAAD/4RGERXhpZgAATU0AKgAAAAgADAEAAAMAAAABBJ0AAAEBAAMA " +
                    "AAABBJ0AAAECAAMAAAADAAAAngEGAAMAAAABAAIAAAESAAMAAAABAAEAAAEVAAMAAAABAAMAAAEa " +
                    "AAUAAAABAAAApAEbAAUAAAABAAAArAEoAAMAAAABAAIAAAExAAIAAAAeAAAAtAEyAAIAAAAUAAAA " +
                    "0odpAAQAAAABAAAA6AAAASAACAAIAAgALcbAAAAnEAAtxsAAACcQQWRvYmUgUGhvdG9zaG9wIENT " +
                    "NiAoV2luZG93cykAMjAxMzowNTowOSAxMDo1OToxOAAAAAAEkAAABwAAAAQwMjIxoAEAAwAAAAH/ " +
                    "/wAAoAIABAAAAAEAAACAoAMABAAAAAEAAACAAAAAAAAAAAYBAwADAAAAAQAGAAABGgAFAAAAAQAA " +
                    "AW4BGwAFAAAAAQAAAXYBKAADAAAAAQACAAACAQAEAAAAAQAAAX4CAgAEAAAAAQAAEAAAAAAAAAAA " +
                    "SAAAAAEAAABIAAAAAf/Y/+0ADEFkb2JlX0NNAAH/7gAOQWRvYmUAZIAAAAAB/9sAhAAMCAgICQgM " +
                    "CQkMEQsKCxEVDwwMDxUYExMVExMYEQwMDAwMDBEMDAwMDAwMDAwMDAwMDAwMDAwMDAwMDAwMDAwM " +
                    "AQ0LCw0ODRAODhAUDg4OFBQODg4OFBEMDAwMDBERDAwMDAwMEQwMDAwMDAwMDAwMDAwMDAwMDAwM " +
                    "DAwMDAwMDAz/wAARCACAAIADASIAAhEBAxEB/90ABAAI/8QBPwAAAQUBAQEBAQEAAAAAAAAAAwAB " +
                    "AgQFBgcICQoLAQABBQEBAQEBAQAAAAAAAAABAAIDBAUGBwgJCgsQAAEEAQMCBAIFBwYIBQMMMwEA " +
                    "AhEDBCESMQVBUWETInGBMgYUkaGxQiMkFVLBYjM0coLRQwclklPw4fFjczUWorKDJkSTVGRFwqN0 " +
                    "NhfSVeJl8rOEw9N14/NGJ5SkhbSVxNTk9KW1xdXl9VZmdoaWprbG1ub2N0dXZ3eHl6e3x9fn9xEA " +
                    "AgIBAgQEAwQFBgcHBgU1AQACEQMhMRIEQVFhcSITBTKBkRShsUIjwVLR8DMkYuFygpJDUxVjczTx " +
                    "JQYWorKDByY1wtJEk1SjF2RFVTZ0ZeLys4TD03Xj80aUpIW0lcTU5PSltcXV5fVWZnaGlqa2xtbm " +
                    "9ic3R1dnd4eXp7fH/9oADAMBAAIRAxEAPwD1VJJJJSkkkklKSSSSUpJRssrqYX2ODGN1LnEAD4kr " +
                    "Jyfrf9VsV2y/q2I13douY4j4hjnJKdhJYdf13+qFjg1vV8QE/vWtaP8AOftas/rP15qYy9vQ/Ry2 " +
                    "4rS7M6lY4nDoAG+N1Pvzsj/uri/v/wA6hKQiLkaCnrElz31Pr+sN2D+0uvZjrbswb6cRrK666qjr " +
                    "VubU3f672+6zddZ6f82uhRUpJJJJSkkkklP/0PVUkkklKVfOzaMDEty8jd6VIlwY11jjrtAZXUHP " +
                    "e5zlYWB9bfrfg/VnEa6wfaM+/wBuJhMPvscfbJjc5lW789JQF6PNdY/xkdYpc19XTX9HwHO2Nzuq " +
                    "UXEuJkj08bGDf3f9Ms4/Wvr2dIw/rTQ4vGldWJWxw/qNyXeus63A6t1zN/a31ltbdeBNOIP5mlvO " +
                    "3Z9H/X9NZaqubm9LyCaGY56sWmHehVua3/0I02/9aVPJzBMqxSlp8xAiYf8AOj/3beHw+UcfHmyR " +
                    "wX8sZtTqfTOr33m/qeVb1lo5Y61zHj+pXbuZ/wBbrehYeJhZOVXiYOG2yx7HvLHM3WtcyN1TqrrK " +
                    "vzTu+mpHI6hjPb6WHlfZJ91NpFpYP+As/nf+tWKzi5It6z0q+pr67BZa1wsYWPj0/oun6TVHIzlr " +
                    "Ik6SOkvTpH9OEWKHMTwxljiMcr+XKIxlKP8AdlOP/TRVdPy7OpDo2VhV4Nz2ix9wawlmP+fbsBtb " +
                    "6zv5ur9J9N63uuU4wZ076u4tYrwWtOTfUDzXW7ZRW/8Af9bJc62//SbEXqT3Y/1lLi2WZGCwz51X " +
                    "OY8T/VsQ7cfqHUOvZd+DU00tpx6WZF5LK2gNda/ayPWv/SP/AMF/24oJSJqQ9IEePf0+4fRxer93 " +
                    "i9K7FzHu58UuakPbx6n06en1/LD9+SGjobMWLOk5mV0u0azj2u2E/wAupzvc3+0tbC+vX1m6GQOv " +
                    "Ut6t04aOzsZoZewfv3Ue2t//AIH/AMep1fVj1Y+15+Va/wDdxi3HZ8A2tttrv7dqez6r21S7p+fk " +
                    "029q8w/aKXfyXhzWZFe79+qxHHzkoGjk4h/WEq/xvnZuYz8hlkRHFPH/AKyAjEf+F8T3fSer9N6z " +
                    "hMzum3tyMd/5zeQf3LGH312fyHq4vGKf2z9XeqW9Q6VQcTPpAdn9KMmjJpnTJw3D+dr/AKn6Smz+ " +
                    "X+ju9T+rn1i6f9Y+mV9RwXe0+22o/TrsA99Vn+vvWliyxyC4/UNLLiMCDYlCWsJx+WY/l80XUSSS " +
                    "UjG//9H1VJJJJTh/W/60Yv1Z6S7NsAtybD6eHj97LDxx/g2fTtd/6MfWvOenYeVZk2db61Z6/Vsn " +
                    "3Oe7ilp4qqH0We32+3+b/mmIfW+ru+sf1syOozv6f0txxunt/NLmn35H7vvf+l/9hv8ARqt1nMuf " +
                    "j14jA9zst4r2VQbDXzkOZu/4P2f21Q5rMZTGGBr98uz8O5WOPCebyjioH2of83/HnP0Y22yuz6wO " +
                    "L3FzOjMcWVsaS12U9ph73ub7m4jHf9uf+erWdkdO6fS2my+jEYwe2iQ0gfyaGe//AKCqvbnW0srv " +
                    "t/Z+GxoZTgYbocGNjazIzj73f8J6OxNh9LxqzONjsr/4QiXH/rlm61yrkx6n0jaMf2z/AH2I8hzX " +
                    "MzOTNIQMv0fnlEdPR+j/AIzRd1npVjtrMiSdAdlgH37EZj7hbWcc1PtBkMsftJB/0bvdsd/YWw3E " +
                    "aB73E+Q0Cr5XSen3tIfQxxP57mgu/wA4+5D3IXsa/wAb/vGQ/BJEenKL/rR/9CdE9Ky+o+ld1osD " +
                    "K4dRhUg7A4a+rk5Fgbbku/4Fvp43/GJup9S6pgsc2jpr7qmQK8hjxaI/OstxatuS3+q1YleJmdOG " +
                    "7AyrsRo4a15tp/t4uRvYt3ovXTmXnBzGto6ixvqVlk+newfStxt3uZZX/hcf/MTZfvCpwH6Py8P+ " +
                    "C0eY5LNy/qnESje4+X/C+Wbitfm9WqbfZnXZFFn0W0v9Cr+r6NG1/t/4V+9M36uYH0nYrLHHkvfY " +
                    "4/5zrFo9Ux24HXaMipu3H6uHsvaNGjKrHqV3x+a/Jp9j9v8AOWe9WAEjkkKMTUZCxXp/6LscjDlc " +
                    "2ETjihGQ9MvTE+r+9L1OYeg4rRW/EsuwraZdWa7HPa0n6X6K82VuY789v56fDz7fql16rrNenTc5 " +
                    "zaer1MBDASfblsZ7voOO/wD7cq/7ULUAQcrGpysezGuG6q1pY8eR7/2fpI4uYnCYkSSOv91lz8jh " +
                    "yYpY4xECfVHhHDET/e4f+k+oNc1zQ5pDmuEgjUEHuE65T/Fv1O3K+r/7PyjOZ0ex2FbPJYz+jP8A " +
                    "6noba/8ArS6qVsAgix1eZMSCQdCNC//S9UWJ9dequ6R9Vuo5zDttbSa6iORZaRRW4f1H2b1tjhcP " +
                    "/jcfu6DhYckDMz6a3x+7tsd/1WxJNWaeI6dhHC6fjUkQ9zBZYO+5/v8A+p2tVloa231Q0eqRs399 " +
                    "vO3d+6r3WK2syBtENEtHy4VJh9wWHkJM5Hub+17HDGIxQiBpGIiP8H0p6Ge/fYd7vE8fcroeFVqO " +
                    "iMHCOUwm2QADZIXHsoEk8pwZOhR2MZ3E/FIC0EgIWsNh2Abi7Tb4pz9VcrILWnIGJlVOFuDc3Ust " +
                    "/wAE57/9G53suWjjtraQQwA+MLVqHqNaY9zePgeVa5aERK5aufz+SUoGMQACKleujynWc5mb9X2Z " +
                    "+VUaMnpebQc3H4dVdXY2jJrEfmPZdvq/4NdN1j6uPwa3ZOM820N1e1302D96R9NiJ1X6rdO6zVlF " +
                    "5dj3dRrqryrK4O/0XNspsex3t9Zm30fU/wBEuhuew0W+p9AsduB/dhTx5WHBOJ/eJxy/diR/3zj8 " +
                    "rmzctOom4E+qH77wCQguA8TCgCC0Rx2+CTHD1Gf1h+VZz0tbt76sWOwPrzkYwEU9WwW3T4247vS/ " +
                    "89Oeu9HOq836heMP6y/VvqExGW7Ed4bclop1+9elAQtrAbxx8NPseW5wcOefieL/ABn/0/VVwn+N " +
                    "xpHSel5H5tPUai4+ALbf/Iru1yv+M3Adm/UzPDBL8YMyG/8AW3NdYf8Atn1EDsmJogvJ9V9+8jlr " +
                    "ifxWUHQZV2nKGXh0ZPIvqa4/EiH/APTWfYCx5b4cfBYuQG/wevwyBiK2IseRbDLSO6K3II7qiHqT " +
                    "XaphDMC323zqrVWU384EfisytxRQ+E2yEkA7uzVm47ed33K/R1zBpEkWOPgAP4lcyLY80vVKkjml " +
                    "HamKfK45/Nf2vUu+tzgdtGOGM/ee6XfcPYqmf9YsvLpNDf0dTvpkGXOH7v8AVWD6zoTesO+iMs+W " +
                    "QIMjR+iyHJcvAiQxixqCbl/0m2bSeTonqtm6sfygqXqDxRMew+uyOxn7lGNwzy2Pkm+tD9ejkH3N " +
                    "6pjkf9JesLyDqe7O6x9X+ns1fbnstI/kVlvqO/zS9evrY5b+aHmXlfiP+6JDsA//1PVUPJx6srHt " +
                    "xrhuqvY6uxvi142PH+aURJJT4n02i7pz83oWSf0/S73MB43VPO+qz+q/6f8A11TyWbhuHI/Iuk/x " +
                    "mdIdgZeP9a8VhLGxjdUa3vU7203n/i3fo/8A2HXPOLSA5pDmuALXDgg6tcFm81j4Zk9Ja/X9J6H4 " +
                    "bzHuYRG/Vi9J/u/oNOU4MFPazaZHBQ1Vp0QWw18BS3quHJ9xTTFeJJ/US3oG5Lclwq40+/zTF6Fv " +
                    "TF8pcKuJLvR8V0vJ8B+VUw5Nl5jsHD3VAvysg+ni1tEuc8+1pa0fS2T/AJ6fCBlIAbljy5YwhKcj " +
                    "UYiy9B9RcU9W+u2R1E+7G6LT6Nbu3rW7mOj+z9p/6C9SXP8A1H+rn/N36v04duuZaTfmO5m18bm7 " +
                    "v+CZsq/sb10C2YREYiI6Cnks2Q5Mkpn9Ikv/1fVUkkklIsrFx8zGtxcmsW0XtNdtbuHNcNrmleR9 " +
                    "X6Ld9V+oDpeQ4v6feS7peW790mXYV7vzbqp/R/6T/wADZ7CqXWOj9P610+3p/Uahbj2jjhzXD6Nl " +
                    "bvzLGfvJmXGMkeE/Q9mbl+YngyCcfKUf3o9nyJ7eQR8QVXezadOFb+sHQvrB9U3l2Sx3U+jTFWYw " +
                    "fpK2/mtyf3f7f6N/+l/wapUZWPls341gsHcD6Q/rs+k1ZuXBPHuNP3hs9Dy3OYsw9BqXWEvm/wDQ " +
                    "lJJzCioW1a8pJkklWukkATxqq78xpubi4rHZuY8wzGoBe4n+Vs3IxjKRqIsrJ5IY48U5CMe5SZGV " +
                    "Ri1G7IMMGgA+k4/uMXZ/UH6n5V+Wz60deq9O0N/yZhO4qYfo32NP+F2/zW7/AI7+c9P05/U7/FzY " +
                    "y+vrf1mDbcxvuxsDQ1U92us+k2y5v7n0K/8AhLP5v0JaXL8uMYs6zP4eTgc/zxzngj6cUToOsz+9 " +
                    "JSSSZWGg/wD/1vVUkkklKSSSSUs5rXtLHAOa4Q5p1BB7FcT17/FR0HqNjsrpjndIzDruo1qJ/wDC " +
                    "8t9P/rD6l26SVJBI1D47mfUH6+9PJ9EUdWqHBa4NfHn63oO/6dizXdP+tdbiLvq/mS3k1se4fe1j " +
                    "17okoZctilvEfT0/9FtQ+Ic1DQZCf73r/wCm+Din6wucG19Azy46AGqwf+iVo4n1S+vecR6fS68J " +
                    "p/wmVYBH/W2u9X/wFezpIDlcI/R+0lMviXNH/KV5RgP+5fN+n/4psm8h31g6o6xnfFwhsZ/ausb7 " +
                    "m/8AWF23Rfq50XoVPo9LxGY4Ih7wJsd/xlz91r/85aSSmjGMRUQAPBqzyTmeKcjM95HiUkkkitUk " +
                    "kkkp/9sAQwAEAwMDAwIEAwMDBAQEBQYKBgYFBQYMCAkHCg4MDw4ODA0NDxEWEw8QFRENDRMaExUX " +
                    "GBkZGQ8SGx0bGB0WGBkY/9sAQwEEBAQGBQYLBgYLGBANEBgYGBgYGBgYGBgYGBgYGBgYGBgYGBgY " +
                    "GBgYGBgYGBgYGBgYGBgYGBgYGBgYGBgYGBgY/8AAEQgAgACAAwEiAAIRAQMRAf/EAB0AAAEEAwEB " +
                    "AAAAAAAAAAAAAAAFBgcIAgMECQH/xAA/EAABAwMDAQYEAwQIBwEAAAABAgMEAAURBgchEggTIjFB " +
                    "YRQyUYFScZEVI0KhFkNicnOCorEXJDODksHR4f/EABwBAAEFAQEBAAAAAAAAAAAAAAADBAUGBwEC " +
                    "CP/EADMRAAEDAwEFBgUEAwEAAAAAAAEAAgMEESEFEjFBUWEGE3GBkaEiscHR8CNCUuEyNKLx/9oA " +
                    "DAMBAAIRAxEAPwC/1FFFCEUUUUIRRRRQhFFaZUuLBhrlTZLMZhsZW68sIQkfUk8Co/vG/wBslYZH " +
                    "w903W0iy8PNtNzacUPzCFEj70IUjUHkVFkTtJ7BzZKWGN3NJpWo4HfT0ND/yWQB+tNDcPtKw40K6 " +
                    "M7U/se+tWlpTt31VLfKrPaUhPV09TfilvYxhlk5ypIKgTik5ZWRN23mwQrBDgYoqHez9F3YuOiBr " +
                    "bdnVz0+feU9/DszUViNHt8Y4LeUtpKi8ocqytXT1dPJBJmKlEIooooQiiiihCKKKKEIpJ1NqK26S " +
                    "0nO1Hd/ijDht944Isdch1WSAAhtsFSiSQMAev0pWqIt+d/tM7HaRbeltG76muH7u02COr99LWTgK " +
                    "IAJS2DwVYOTwATXCbZK6ASbBQpr7tfa/tzzUqDtvL280y673Leotd2mYsvqIJAbjsAYOEk8rNMxW " +
                    "+O5+qAtGm+1HYXnHknEW36YjsuIB/Al9XeffBpi3LTWvt09b/wBP96rlHn3FKSqHZUqxCtjfn09A " +
                    "JHGBkZOSMrUo0379fdI3h9dqh2J7Xa2VdDgtcDvGmDjyD5wE/wCQ1XanUjJIW0rzjfYAj3H1AVlH " +
                    "ZqSODv6yQRX3A/8At/QE80i600Tr+7Xpy6621TdNxGwcqYfuLrL7fP8AA24Sk4H8KSPak7TmndP3 " +
                    "7VcTTmmdJR5Mp2K8+tl2KHZTS2sZbU064jBwc56uR5Z5rr/aurrJNaTE0dqtVjzhyDPcTLcjp+rL " +
                    "nzjH4FZHuKW7NeUzt39AXWDHnRZKZsplwS4ymHun4fPSrPzJx7kU1lfM8bT3XwdxxgE5ANvT3TOH " +
                    "UZKFj4IwxxO52yCRngSL9LEY4WSZB0hfZm5je2190hb9NzX2ky3ZqY7Klx4BBK3QgFYDh4QgdRwp " +
                    "XOMZqXN0YVoj23RmzdggIh6bQwq7zYSFHxx2l9DLaz5qLj6lLWTyopB9OFHWMhy0dpJx9bIUzc9L " +
                    "MrBOBzHlqSoZ9OHE/wAq4rjZNVaz34v110pborluat1ugNXO7LVHjsANqcUEoA7x7xqJwgAZHKqi " +
                    "JJS/ZkGAG3342jYXyd4vjwxvS9FqAq62F+pP/TZ0xjO4DNzYHGQkO1beM2HomaB1bqnRU0ErC7Pc " +
                    "XO6UT6KaUrke2akjTfad3j2tWhvdm0x9d6WbwHNQ2VoMzoqPxvM8JUPsn6lZNdtv2VamJSL9rrVU " +
                    "9/z7qzOItTI9gltKlqHupZNbJuyEuAFvaQ15qa2zAPDF1E6LpDd/srSpKXUA+RUhWfY16pe0D4HB " +
                    "rpdodQbeu/2UjqVfoVY4hkLmH+TQB/ze1vQq1ehdf6Q3K0bH1Tom+RrtbH+A4ycKbV6ocQcKQseq " +
                    "VAH9acteZcBO4uy26M7WGgrE7YNRw0pcv2jlKK4F6iZOJMQjhxB5wU+JCsjAOUqvxtDu1pTefbKL " +
                    "rLSkg92s91LhuEd9CfABU04PqMgg+RBBHnV3o6yOqZtsPj+fI7iqzWUTqYg32muy1w3EfccQcjin " +
                    "5RRRTtM0UUZozQhRZv7vXZdjdpn9TTW0TbtJV8LaLWD4pkgjgYHIQn5lH6YA8Skg0n0rZL3M1NL3 " +
                    "O3Mnm6a4un7x198jotrZHDTY8kEJ4OOEjwj1J5Nztfubz9q28axDvxGmdJvG02BrOW1uJPjkAeRK " +
                    "lArBxnHcg/LSBry+zpNlhWGO3Nddu8kRSxAwqQpjzeUgK4z0+HJ4HWSTVX1isdLIKOI2H7j+cAMl " +
                    "aH2Y0mOmpjq1S25H+I9r+JOG+vEJ1QYErduU5Kfckx9AsOlliOwotuX91Jwpa1DlMdJGAB8xz656 " +
                    "XDqS6aS0jaGrbOvVisEdhOG7cHUtqSPZlOVffFNyYvUk2zxoVxug0pYmWUsRNN6bew6llIASl+aR " +
                    "1K4Hi6AAST9a5LDo20xl95Z7BCik+clTfUtX1JcXlaj96hTsY2j8I3AfU8+ZAI5G2E0k0DUtTmM9 " +
                    "Y7ZJ4byBwFtwHQm/NIb24Gh5koMxdQIWpRwFGM+lJP5lGKVY709FziPWldsfloX1JZmSe6Kkn8Cu " +
                    "Sknj0wRT0bsTCG8SZTi/7LZ6B/8AaR7xorTFyirbk2WE4tXPfOMpWs/mo8/zrhqYb2ANvX7Jy7sH " +
                    "IW3ZML9R/ZUhuaIvms/gbluauEmPHKXoNhtrau5SsYPeyX1gLfVkAhACWwQDhRrHWWsdb6UhvM2j " +
                    "bidc4bACY9xjy0SklHq47Gbw8AM56Rny8xUSQrZqPRye+0nqm9WRpPHdMyTLhn6dcd4qTj8iKmDb " +
                    "bc86ovCtLahjMWzVbLJksmKSI10ZT8zsfPKFpx4micjkgkA4aysIG2LPYOGRbyB9cnmVWdR0Kq03 " +
                    "45mgt5i9vPcfzBUUftDVGv7Y3cpmtbxcrbJyUNW2X+zogweU901hWQeCFqKvrWlravT/AFF2RpyH " +
                    "NWrzMqY+6o/cuZp968s7OlN8LTeLex3Ns1kl2NOabAS2m5sp60PAeinWyUqwPEoEnmu1LYxXs1b2 " +
                    "AGI2aRcWx04W3EHx3rQuz9Lp1dSCZkLQRg4Bz4kE8eN/NM1W3NoZTDfsc6+admwyXY5iXBx9llZ8 " +
                    "8NOlSVJOAFJGMjzrZpnVk3s9762/cmJhGk7863b9XQoyVBltSj4ZaEc4woqUPX505/eU80jjBpPv " +
                    "Nog3uxy7Pcmg5DmNKYeSfwn1HuDgg/UClKTU5YJmyONxx8PzI6qR1Ds/S1VK+CNgaTkWwA7nYYzu " +
                    "OMjyV+mnWpEdD7DqHWnEhaHEEKSoEZBBHmD9azqv3ZB1nOv3Z+TpC+vld+0ZLXYJfV8ymm+Y68fh " +
                    "LRSkH17s1P8A1c1ojXBwBG4rFHscxxa4WIXzNRd2jdcObddlvWmqYzxamNW9UaItJwpL75DLah7p " +
                    "U4FfapRTnoFVY7eknvNhtL6b61JRetVw4ruD5thDqiD9wk/auk2F1wC5sFVLS2nlaZ0HZrY60W3l " +
                    "xkyngfPvHB1nP5ApH2pXZQ0xcfjWo7ZlrQGe9x4+jOenPonkkgefrTq3AjNxdQpDCQG0qWykfQJO " +
                    "B/IU12FDvhms1qHOdI5x4n55X0FRRsZTxsaMNAA8sJVtjH/Nd/MUJLvn1KHhB9hTkTIBTkqz7CkG " +
                    "GodNKKHEhI8VN3Ek5ThrGtFguxUhR4QkfetDilqV41E+1CD1OAJUOfWliNHjFI62kr91DNcAuhzg " +
                    "wJKZjrluCK0yXlOeHu0jJVn0rsRsfe7rJabVqJqwXmI4Jtlms+NcaR/VqUryCCQErHPHODinbZ2o " +
                    "jLyVohsg/iCeakWCkTYjSwgd6z5EeqT5j/Y/rUxpcTA+78qq9op3ywGNgsOPHH558lBe4Wpo+qez " +
                    "5G1ZfLW5a7xpbU0FV7tiT0uW+WzJSzIbGM4SpLvUk8jpUPPBqZtw9n5GlYL98sctydbGj1Psugd7 " +
                    "HTn5sjhaR68ZHnSprLZXSen3tIfQxxP57mgu/wA4+5D3IXsa/wAb/vGQ/BJEenKL/rR/9CdE9Ky+o+ld1osD " +
                    "9/z7qzOItTI9gltKlqHupZNbJuyEuAFvaQ15qa2zAPDF1E6LpDd/srSpKXUA+RUhWfY16pe0D4HB";
        }

        /// <summary>
        /// Lazily yields QuantidadeDeArquivos records. With a count of 3 it produces codes "501",
        /// "502" and "503". If the count is zero or negative, the loop body never runs and the
        /// sequence is empty. Re-enumerating the result builds new objects with new random dates,
        /// descriptions and day draws, so two passes over the same enumerable do not give equal
        /// values.
        /// </summary>
        public override IEnumerable<MidiaTO> ObtemTodos()
        {
            // The loop starts at 1, not 0. Together with the +500 offset below, this makes the
            // first code 501.
            for (var i = 1; i <= QuantidadeDeArquivos; i++)
            {
                // Codigo is the position plus 500, so i = 7 gives "507". DataInicial is the
                // current local time moved forward by _generator.Next(1, 100) months. If that draw
                // is 3, the start date is three months from now. Descricao appends a number from
                // _generator.Next(1, 1000) to a fixed prefix, so two records can share the same
                // description.
                var midia = new MidiaTO()
                {
                    Codigo = (i + 500).ToString(),
                    DataInicial = DateTime.Now.AddMonths(_generator.Next(1, 100)),
                    Descricao = "AAAAA " + _generator.Next(1, 1000).ToString()
                };
                // DataInicial was assigned a value just above, so reading .Value here does not
                // find it empty. The end date is always two months after the start date. For
                // example, a start of now plus 3 months gives an end of now plus 5 months.
                midia.DataFinal = midia.DataInicial.Value.AddMonths(2);

                // This is the target number of distinct days to collect for this record. It uses
                // the same bounds as the per-day draw below, so the target cannot exceed the
                // number of distinct values that draw can yield, and the loop can reach it.
                int qteDias = _generator.Next(1, 7);
                // The list is created fresh for each record, so day selections from one record
                // never carry into the next.
                var dias = new List<EnumDia>();
                // Each pass draws once and adds the value only if it is not already present. The
                // list therefore grows only on a new value, and the number of passes depends on
                // how many repeats come up. With a target of 6, later passes mostly hit values
                // already taken, so the loop can spin many times before it fills.
                while (dias.Count < qteDias)
                {
                    // A candidate day number, drawn within the same bounds as qteDias.
                    var diaSelecionado = _generator.Next(1, 7);
                    // FindAll collects every entry in dias whose integer value equals the
                    // candidate. An empty result means the day has not been chosen yet.
                    var diaFound = dias.FindAll(p => (int)p == diaSelecionado);
                    // The day is added only when no match exists. Every value in dias is therefore
                    // unique, so a repeated draw leaves the count unchanged and the loop
                    // continues.
                    if (diaFound == null || !diaFound.Any())
                    {
                        // The integer is cast straight to EnumDia. The draw's bounds therefore
                        // decide which enum members can appear.
                        dias.Add((EnumDia)diaSelecionado);
                    }
                }

                // The same file name is set on every record regardless of i.
                midia.MidiaArquivo = "maça.jpg";
                midia.Reproduzir = true;
                // TipoInt is set to 0 on every record. Reproduzir is always true.
                midia.TipoInt = 0;
                // Each record gets its own call to GetFileBase64, which returns the same fixed
                // text every time.
                midia.FileBase64 = GetFileBase64();

                // yield return hands the record to the caller before the next one is built. A
                // caller that stops early never triggers the remaining random draws.
                yield return midia;
            }
        }
    }
}
