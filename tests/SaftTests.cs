using System;
using System.Linq;
using Xunit;

namespace DorsaNex.Tests
{
    public class SaftTests
    {
        [Fact]
        public void Valida_SortsErrorsAndWarnings()
        {
            var h = new Host();
            Assert.False(h.Valida());
            Assert.Equal(3, h.Form.sprErros.DataRowCnt);
            Assert.Equal(1, h.Form.sprAvisos.DataRowCnt);
        }
    }
}
